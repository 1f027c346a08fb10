namespace BriteNo {
    /// <summary> 
    ///Codes for reading and saving a CDL statistical data file (.DYS and .HRS).
    /// </summary> 
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.IO;
    using System.Globalization;
    using System.Windows.Forms;
    using System.Collections.Specialized;

    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    public class DataFileStatistical
    {
        #region Field
        internal const string codfsFirstValue = "FirstValue";
        internal const string codfsLastValue = "LastValue";
        internal const string codfsTimeSlice = "TimeSlice";
        internal const string codfsArea = "Area";
        internal const string codfsSite = "Site";
        internal const string codfsLogger = "Logger";
        internal const string codfsRomId = "RomId";
        internal const string codfsLoggerComment01 = "LoggerComment01";
        internal const string codfsLoggerComment02 = "LoggerComment02";
        internal const string codfsStatusByte01to03 = "StatusByte01to03";
        internal const string codfsStatusByte04to06 = "StatusByte04to06";
        internal const string codfsStatusByte07to09 = "StatusByte07to09";
        internal const string codfsStatusByte0Ato0C = "StatusByte0Ato0C";
        internal const string codfsStatusByte0Dto0F = "StatusByte0Dto0F";
        internal const string codfsChanAlarmMask = "ChanAlarmMask";
        internal const string codfsAlarmStatus = "AlarmStatus";
        internal const string codfsAlarmString01 = "AlarmString01";
        internal const string codfsAlarmString02 = "AlarmString02";
        internal const string codfsMemoryUsed = "MemoryUsed";
        internal const string codfsMeasureStart = "MeasureStart";
        internal const string codfsMeasureEnd = "MeasureEnd";
        internal const string codfsDayPeriodStart = "DayPeriodStart";
        internal const string codfsDayPeriodEnd = "DayPeriodEnd";
        internal const string codfsDaysHours = "DaysHours";
        internal const string codfsWeeksDays = "WeeksDays";
        internal const string codfsPCDownloadDate = "PCDownloadDate";
        internal const string codfsPCDownloadTime = "PCDownloadTime";
        internal const string codfsAlarmDestination = "AlarmDestination";
        internal const string codfsAlarmPhoneActivation = "AlarmPhoneActivation";
        internal const string codfsAlarmPhoneNumber01 = "AlarmPhoneNumber01";
        internal const string codfsAlarmPhoneNumber02 = "AlarmPhoneNumber02";
        internal const string codfsGisPosition = "GisPosition";
        internal const string codfsGisComment = "GisComment";
        internal const string codfsFirmwareDate = "FirmwareDate";
        internal const string codfsReservedLine = "ReservedLine";
        internal const string codfsUserMemo = "UserMemo";
        internal const string codfsChannelNumberMode = "ChannelNumberMode";
        internal const string codfsChannelName = "ChannelName";
        internal const string codfsChannelComment = "ChannelComment";
        internal const string codfsCounterReading = "CounterReading";
        internal const string codfsPulseValue = "PulseValue";
        internal const string codfsMeasuringUnit = "MeasuringUnit";
        internal const string codfsDisplayUnit = "DisplayUnit";
        internal const string codfsDisplayFactor = "DisplayFactor";
        internal const string codfsPreDivider = "PreDivider";
        internal const string codfsTimePeriod = "TimePeriod";
        internal const string codfsDeBounce = "DeBounce";
        internal const string codfsAlarmLower = "AlarmLower";
        internal const string codfsAlarmUpper = "AlarmUpper";
        internal const string codfsAlarmCounter = "AlarmCounter";
        internal const string codfsMaxAlarmCounter = "MaxAlarmCounter";
        internal const string codfsAlarmTimeInterval = "AlarmTimeInterval";
        internal const string codfsZeroScale = "ZeroScale";
        internal const string codfsFullScale = "FullScale";
        internal const string codfsAlarmTimeActivation = "AlarmTimeActivation";
        internal const string codfsStartingCounter = "StartingCounter";
        internal const string codfsLowerScale = "LowerScale";
        internal const string codfsUpperScale = "UpperScale";
        internal const string codfsSamplingRate = "SamplingRate";
        internal const string codfsMemoryThreshold = "MemoryThreshold";
        internal const string codfsDamping = "Damping";
        internal const string codfsEOH = "[*******************************************************************EOH]";

        internal const int coLineArea = 3;
        internal const int coLineSite = 4;
        internal const int coLineLoggerID = 5;
        internal const int coLineLoggerComment01 = 7;
        internal const int coLineLoggerComment02 = 8;
        internal const int coLineChannelUserMemo = 47;
        internal const int coLineChannelUserMemoPC = 52;
        internal const int coLineChannelNumberMode = 57;
        internal const int coLineChannelName = 58;
        internal const int coLineChannelComment = 59;
        internal const int coLineCounterReading = 60;
        internal const int coLineLowerScale = 60;
        internal const int coLinePulseValue = 61;
        internal const int coLineUpperScale = 61;
        internal const int coLineMeasuringUnit = 62;
        internal const int coLineDisplayUnit = 63;
        internal const int coLineDisplayFactor = 64;

        private const int WITH_VALUES = 0;
        private const int WITHOUT_VALUES = 95;

        private static System.Resources.ResourceManager resourceMan;
        private static CultureInfo resourceCulture;
        private static char[] tabSeparator = new char[] { '\t' };

        private StringCollection lines;
        private string _Path;
        private DataFileStatisticalType _Type;
        private bool _WithComments;

        private DateTime _FirstValue = DateTime.MinValue;
        private DateTime _LastValue = DateTime.MinValue;
        private int _TimeSlice = int.MinValue;
        private string _Area;
        private string _Site;
        private string _Logger;
        private string _RomID;
        private string _LoggerComment01;
        private string _LoggerComment02;

        private LoggerStatusByte1 _StatusByte1;
        private bool _StatusByte1Loaded;
        private LoggerStatusByte2 _StatusByte2 = (LoggerStatusByte2)1;
        private bool _StatusByte2Loaded;
        private LoggerStatusByte3 _StatusByte3;
        private bool _StatusByte3Loaded;
        private LoggerStatusByte4 _StatusByte4;
        private bool _StatusByte4Loaded;
        private LoggerStatusByte5 _StatusByte5;
        private bool _StatusByte5Loaded;
        private LoggerStatusByte6 _StatusByte6;
        private bool _StatusByte6Loaded;
        private byte _StatusByte7;
        private bool _StatusByte7Loaded;
        private LoggerStatusByte8 _StatusByte8;
        private bool _StatusByte8Loaded;
        private LoggerStatusByte9 _StatusByte9;
        private bool _StatusByte9Loaded;
        private LoggerStatusByteA _StatusByteA;
        private bool _StatusByteALoaded;
        private LoggerStatusByteB _StatusByteB;
        private bool _StatusByteBLoaded;
        private byte _StatusByteC;
        private bool _StatusByteCLoaded;
        private LoggerStatusByteD _StatusByteD;
        private bool _StatusByteDLoaded;
        private byte _StatusByteE;
        private bool _StatusByteELoaded;
        private byte _StatusByteF;
        private bool _StatusByteFLoaded;

        private byte _ChanAlarmMask;
        private bool _ChanAlarmMaskLoaded;
        private byte _AlarmStatus;
        private bool _AlarmStatusLoaded;
        private string _AlarmString01;
        private string _AlarmString02;
        private int _MemoryUsed;
        private DateTime _MeasureStart = DateTime.MinValue;
        private DateTime _MeasureEnd = DateTime.MinValue;
        private int _DayPeriodStart = int.MinValue;
        private int _DayPeriodEnd = int.MinValue;
        private int _DaysHours = int.MinValue;
        private int _WeeksDays = int.MinValue;
        private DateTime _PCDownloadDateTime = DateTime.MinValue;
        private byte _AlarmDestination;
        private bool _AlarmDestinationLoaded;
        private byte _AlarmPhoneActivation;
        private bool _AlarmPhoneActivationLoaded;
        private string _AlarmPhoneNumber01;
        private string _AlarmPhoneNumber02;
        private string _GisPosition;
        private string _GisComment;
        private DateTime _FirmwareDate = DateTime.MinValue;
        private byte _AlarmContact;
        private bool _AlarmContactLoaded;

        private string[] _UserMemo;
        private string[] _UserMemoPC;
        private string _ChannelNumberMode;
        private string _ChannelName;
        private string _ChannelComment;
        private double _CounterReading = double.MinValue;
        private double _LowerScale = double.MinValue;
        private double _PulseValue = double.MinValue;
        private double _UpperScale = double.MinValue;
        private string _MeasuringUnit;
        private string _DisplayUnit;
        private double _DisplayFactor = double.MinValue;
        private int _PreDivider = int.MinValue;
        private double _SamplingRate = double.MinValue;
        private int _TimePeriod = int.MinValue;
        private double _MemoryThreshold = double.MinValue;
        private int _DeBounce = int.MinValue;
        private int _Damping = int.MinValue;
        private double _AlarmLower = double.MinValue;
        private double _AlarmUpper = double.MinValue;
        private int _AlarmCounter = int.MinValue;
        private int _MaxAlarmCounter = int.MinValue;
        private int _AlarmTimeInterval = int.MinValue;
        private int _ZeroScale = int.MinValue;
        private int _FullScale = int.MinValue;
        private int _AlarmTimeActivation = int.MinValue;
        private double _StartingCounter = double.MinValue;

        private double?[][] values;
        private List<Record> _Records;
        #endregion

        #region Resources
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager manager = new System.Resources.ResourceManager("BriteNo.DataFileStatistical", typeof(DataFileStatistical).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        internal static string rsFileCorrupted
        {
            get
            {
                return ResourceManager.GetString("rsFileCorrupted", resourceCulture);
            }
        }
        internal static string rsInvalidChannelMode
        {
            get
            {
                return ResourceManager.GetString("rsInvalidChannelMode", resourceCulture);
            }
        }
        internal static string rsInvalidDate
        {
            get
            {
                return ResourceManager.GetString("rsInvalidDate", resourceCulture);
            }
        }
        internal static string rsInvalidDateTime
        {
            get
            {
                return ResourceManager.GetString("rsInvalidDateTime", resourceCulture);
            }
        }
        internal static string rsInvalidDecimal
        {
            get
            {
                return ResourceManager.GetString("rsInvalidDecimal", resourceCulture);
            }
        }
        internal static string rsInvalidTime
        {
            get
            {
                return ResourceManager.GetString("rsInvalidTime", resourceCulture);
            }
        }
        internal static string rsInvalidValue
        {
            get
            {
                return ResourceManager.GetString("rsInvalidValue", resourceCulture);
            }
        }
        internal static string rsLine
        {
            get
            {
                return ResourceManager.GetString("rsLine", resourceCulture);
            }
        }
        internal static string rsLineNotPresent
        {
            get
            {
                return ResourceManager.GetString("rsLineNotPresent", resourceCulture);
            }
        }
        internal static string rsStatValueMissing
        {
            get
            {
                return ResourceManager.GetString("rsStatValueMissing", resourceCulture);
            }
        }
        internal static string rsValueNotPresent
        {
            get
            {
                return ResourceManager.GetString("rsValueNotPresent", resourceCulture);
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Create an instance of the class.
        /// </summary>
        public DataFileStatistical()
        {
            this.lines = new StringCollection();
        }
        #endregion
        #region Static methods
        /// <summary>
        /// Return true if the file name extension of the given path is DYS or HRS; otherwise return false.
        /// </summary>
        /// <param name="aPath"></param>
        /// <returns></returns>
        public static bool IsDataFileStatistical(string aPath)
        {
            string extension = System.IO.Path.GetExtension(aPath);
            return string.Compare(extension, ".DYS", true) == 0 || string.Compare(extension, ".HRS", true) == 0;
        }
        #endregion

        #region Parsing methods
        // reads the lines of the file (all if maxLines is 0)
        private void loadFromFile(int maxLines)
        {
            this.lines.Clear();
            StreamReader reader = new StreamReader(this.Path, Encoding.GetEncoding(1252));
            try
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    this.lines.Add(line);
                    if (maxLines != 0 && this.lines.Count == maxLines)
                    {
                        break;
                    }
                }
                if (this.lines.Count < DataFileStatistical.WITHOUT_VALUES)
                {
                    throw new Exception(Properties.Resources.UnknownStatisticalData + "! " +
                                        Properties.Resources.FileName + ": " + this.Path);
                }
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }
        // returns the trimmed value behind the caption of the given line
        private string getLineValue(int lineNumber)
        {
            if (this.lines.Count <= lineNumber)
            {
                throw new Exception(rsFileCorrupted + " (" + System.IO.Path.GetFileName(this.Path) + ", " +
                                    rsLine + " " + lineNumber.ToString() + ") - " + rsLineNotPresent);
            }
            int tabIndex = this.lines[lineNumber].IndexOf('\t');
            if (tabIndex < 0)
            {
                throw new Exception(rsFileCorrupted + " (" + System.IO.Path.GetFileName(this.Path) + ", " +
                                    rsLine + " " + lineNumber.ToString() + ") - " + rsValueNotPresent);
            }
            return this.lines[lineNumber].Substring(tabIndex).Trim();
        }
        // parses "yyyyMMdd"
        private DateTime parseDate(string strValue, int lineNumber)
        {
            if (strValue.Length < 8)
            {
                throw new Exception(rsFileCorrupted + " (" + System.IO.Path.GetFileName(this.Path) + ", " +
                                    rsLine + " " + lineNumber.ToString() + ") - " + rsInvalidDate);
            }
            int year = int.Parse(strValue.Substring(0, 4));
            int month = int.Parse(strValue.Substring(4, 2));
            int day = int.Parse(strValue.Substring(6, 2));
            return new DateTime(year, month, day);
        }
        // parses "HHmmss" followed by hundredths of a second
        private TimeSpan parseTime(string strValue, int lineNumber)
        {
            if (strValue.Length < 8)
            {
                throw new Exception(rsFileCorrupted + " (" + System.IO.Path.GetFileName(this.Path) + ", " +
                                    rsLine + " " + lineNumber.ToString() + ") - " + rsInvalidTime);
            }
            int hours = int.Parse(strValue.Substring(0, 2));
            int minutes = int.Parse(strValue.Substring(2, 2));
            int seconds = int.Parse(strValue.Substring(4, 2));
            int milliseconds = int.Parse(strValue.Substring(6, 2)) * 10;
            return new TimeSpan(0, hours, minutes, seconds, milliseconds);
        }
        // parses "yyyyMMddHHmmss"
        private DateTime parseDateTime(string strValue, int lineNumber)
        {
            DateTime date = this.parseDate(strValue, lineNumber);
            if (strValue.Length < 14)
            {
                throw new Exception(rsFileCorrupted + " (" + System.IO.Path.GetFileName(this.Path) + ", " +
                                    rsLine + " " + lineNumber.ToString() + ") - " + rsInvalidDateTime);
            }
            int hours = int.Parse(strValue.Substring(8, 2));
            int minutes = int.Parse(strValue.Substring(10, 2));
            int seconds = int.Parse(strValue.Substring(12, 2));
            return new DateTime(date.Year, date.Month, date.Day, hours, minutes, seconds, 0);
        }
        private double parseDouble(string strValue, int lineNumber)
        {
            double result;
            if (!double.TryParse(strValue, NumberStyles.Any, CultureInfo.InvariantCulture, out result))
            {
                throw new Exception(rsFileCorrupted + " (" + System.IO.Path.GetFileName(this.Path) + ", " +
                                    rsLine + " " + lineNumber.ToString() + ") - " + rsInvalidDecimal);
            }
            return result;
        }
        // parses the hex byte at the given position of "XX\tXX\tXX"
        private byte parseByte(string strValue, int lineNumber, int valIndex)
        {
            byte result;
            if (!byte.TryParse(strValue.Substring(valIndex * 3, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out result))
            {
                throw new Exception(rsFileCorrupted + " (" + System.IO.Path.GetFileName(this.Path) + ", " +
                                    rsLine + " " + lineNumber.ToString() + ") - " + rsInvalidValue);
            }
            return result;
        }
        private int parseInt(string strValue, int lineNumber)
        {
            int result;
            if (!int.TryParse(strValue, out result))
            {
                throw new Exception(rsFileCorrupted + " (" + System.IO.Path.GetFileName(this.Path) + ", " +
                                    rsLine + " " + lineNumber.ToString() + ") - " + rsInvalidValue);
            }
            return result;
        }
        private int parseHex(string strValue, int lineNumber)
        {
            int result;
            if (!int.TryParse(strValue, NumberStyles.AllowHexSpecifier, null, out result))
            {
                throw new Exception(rsFileCorrupted + " (" + System.IO.Path.GetFileName(this.Path) + ", " +
                                    rsLine + " " + lineNumber.ToString() + ") - " + rsInvalidValue);
            }
            return result;
        }
        // parses the min/avg/max columns behind the header
        private void parseValues()
        {
            this.values = new double?[3][];

            // first line with three values
            int first = DataFileStatistical.WITHOUT_VALUES;
            while (first < this.lines.Count && this.lines[first].Split(DataFileStatistical.tabSeparator).Length != 3)
            {
                first++;
            }

            this.values[0] = new double?[this.lines.Count - first];
            this.values[1] = new double?[this.lines.Count - first];
            this.values[2] = new double?[this.lines.Count - first];

            for (int i = first; i < this.lines.Count; i++)
            {
                string[] line = this.lines[i].Split(DataFileStatistical.tabSeparator);
                if (line.Length < 3)
                {
                    throw new Exception(rsFileCorrupted + " (" + System.IO.Path.GetFileName(this.Path) + ", " +
                                        rsLine + " " + i.ToString() + ") - " + rsStatValueMissing);
                }
                try
                {
                    for (int column = 0; column < 3; column++)
                    {
                        if (line[column].Trim() == "")
                        {
                            this.values[column][i - first] = null;
                        }
                        else
                        {
                            this.values[column][i - first] = double.Parse(line[column], CultureInfo.InvariantCulture);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(rsFileCorrupted + " (" + System.IO.Path.GetFileName(this.Path) + ", " +
                                        rsLine + " " + i.ToString() + ") - " + ex.Message);
                }
            }
        }
        // value lines get their timestamp appended as comment
        private string GetCommentedLine(int aLineIndex)
        {
            string line = this.lines[aLineIndex];
            if (aLineIndex > DataFileStatistical.WITHOUT_VALUES)
            {
                line = line.PadRight(64) + "// " +
                       this.GetValueTimestamp(aLineIndex - 96).ToString(this._Type == DataFileStatisticalType.DYS ? "dd.MM.yyyy" : "dd.MM.yyyy  HH:mm");
            }
            return line;
        }
        private DateTime GetValueTimestamp(int aValueIndex)
        {
            double hours = this._Type == DataFileStatisticalType.DYS ? 24d : 1d;
            return this.FirstValue.AddHours(aValueIndex * hours);
        }
        #endregion

        #region Load and save methods
        /// <summary>
        /// Load all lines and parse the measuring values.
        /// </summary>
        public void LoadData()
        {
            this.loadFromFile(0);
            this.parseValues();
        }
        /// <summary>
        /// Load only the header lines (i.e. without measuring values).
        /// </summary>
        public void InitData()
        {
            this.values = null;
            this.loadFromFile(DataFileStatistical.WITHOUT_VALUES);
        }
        /// <summary>
        /// Return true if all values (DYS.) or records (HRS.) are loaded.
        /// </summary>
        public bool HasDataLoaded
        {
            get
            {
                return this.values != null;
            }
        }

        /// <summary>
        /// Create an instance with loading the header lines.
        /// </summary>
        public DataFileStatistical(string aPath)
        {
            this.Path = aPath;
            this.lines = new StringCollection();

            // load only the headers
            this.InitData();
        }
        /// <summary>
        /// Creates an CDL statistical data file (*.DYS, *.HRS)
        /// with content from logger...
        /// </summary>
        public void LoadLoggerProperties(
            DataFileDetailedLoggerHeader aDetailedLoggerHeader,
            DataFileStatisticaOptions aFileType)
        {

            // FirstValue, TimeSlice
            if (aFileType == DataFileStatisticaOptions.DYS)
            {
                this.FirstValue = aDetailedLoggerHeader.FirstValue.Date;
                this.TimeSlice = 24 * 3600;
            }
            else
            {
                this.FirstValue = new DateTime(aDetailedLoggerHeader.FirstValue.Year,
                                          aDetailedLoggerHeader.FirstValue.Month,
                                          aDetailedLoggerHeader.FirstValue.Day,
                                          aDetailedLoggerHeader.FirstValue.Hour,
                                          0,
                                          0);
                this.TimeSlice = 3600;
            }


            // Area, Site, Logger, RomID
            this.Area = aDetailedLoggerHeader.Area;
            this.Site = aDetailedLoggerHeader.Site;
            this.Logger = aDetailedLoggerHeader.Logger;
            this.RomID = aDetailedLoggerHeader.RomID;

            // Logger comment
            this.LoggerComment01 = aDetailedLoggerHeader.LoggerComment01;
            this.LoggerComment02 = aDetailedLoggerHeader.LoggerComment02;

            // Status bytes
            this.StatusByte1 = aDetailedLoggerHeader.StatusByte1;
            this.StatusByte2 = aDetailedLoggerHeader.StatusByte2;
            this.StatusByte3 = aDetailedLoggerHeader.StatusByte3;
            this.StatusByte4 = aDetailedLoggerHeader.StatusByte4;
            this.StatusByte5 = aDetailedLoggerHeader.StatusByte5;
            this.StatusByte6 = aDetailedLoggerHeader.StatusByte6;
            this.StatusByte7 = aDetailedLoggerHeader.StatusByte7;
            this.StatusByte8 = aDetailedLoggerHeader.StatusByte8;
            this.StatusByte9 = aDetailedLoggerHeader.StatusByte9;
            this.StatusByteA = aDetailedLoggerHeader.StatusByteA;
            this.StatusByteB = aDetailedLoggerHeader.StatusByteB;
            this.StatusByteC = aDetailedLoggerHeader.StatusByteC;
            this.StatusByteD = aDetailedLoggerHeader.StatusByteD;
            this.StatusByteE = aDetailedLoggerHeader.StatusByteE;
            this.StatusByteF = aDetailedLoggerHeader.StatusByteF;

            // Channel mask, alarm status, alarm string...
            this.ChanAlarmMask = aDetailedLoggerHeader.ChanAlarmMask;
            this.AlarmStatus = aDetailedLoggerHeader.AlarmStatus;
            this.AlarmString01 = aDetailedLoggerHeader.AlarmString01;
            this.AlarmString02 = aDetailedLoggerHeader.AlarmString02;

            // Memory used, measure start, measure end, day period...
            this.MemoryUsed = aDetailedLoggerHeader.MemoryUsed;
            this.MeasureStart = aDetailedLoggerHeader.MeasureStart;
            this.MeasureEnd = aDetailedLoggerHeader.MeasureEnd;
            this.DayPeriodStart = aDetailedLoggerHeader.DayPeriodStart;
            this.DayPeriodEnd = aDetailedLoggerHeader.DayPeriodEnd;
            this.DaysHours = aDetailedLoggerHeader.DaysHours;
            this.WeeksDays = aDetailedLoggerHeader.WeeksDays;

            // PC download date/time
            this.PCDownloadDate = aDetailedLoggerHeader.PCDownloadDate;
            this.PCDownloadTime = aDetailedLoggerHeader.PCDownloadTime;

            // Alarm destination
            this.AlarmDestination = aDetailedLoggerHeader.AlarmDestination;

            try
            {
                // more alarm datas...
                this.AlarmPhoneActivation = aDetailedLoggerHeader.AlarmPhoneActivation.Value;
                this.AlarmPhoneNumber01 = aDetailedLoggerHeader.AlarmPhoneNumber01;
                this.AlarmPhoneNumber02 = aDetailedLoggerHeader.AlarmPhoneNumber02;

                // gis
                this.GisPosition = aDetailedLoggerHeader.GisPosition;
                this.GisComment = aDetailedLoggerHeader.GisComment;

                // instrument firmware
                this.FirmwareDate = aDetailedLoggerHeader.FirmwareDate;
            }
            catch { }
        }
        /// <summary>
        /// ...into header while saving a new file.
        /// </summary>
        /// <param name="aDetailedChannelHeader"></param>
        public void LoadChannelPropertiesPulse(DataFileDetailedChannelHeaderPulse aDetailedChannelHeader,
                                         double aStartingCounter)
        {
            LoadChannelProperties((DataFileDetailedChannelHeaderActive)aDetailedChannelHeader, aStartingCounter);
            this.CounterReading = aDetailedChannelHeader.CounterReading;
            this.PulseValue = aDetailedChannelHeader.PulseValue;
            this.PreDivider = aDetailedChannelHeader.PreDivider;
            this.TimePeriod = aDetailedChannelHeader.TimePeriod;
            this.DeBounce = aDetailedChannelHeader.DeBounce;
        }
        /// <summary>
        /// ...into header while saving a new file.
        /// </summary>
        /// <param name="aDetailedChannelHeader"></param>
        public void LoadChannelPropertiesAnalog(DataFileDetailedChannelHeaderAnalog aDetailedChannelHeader,
                                         double aStartingCounter)
        {
            LoadChannelProperties((DataFileDetailedChannelHeaderActive)aDetailedChannelHeader, aStartingCounter);
            this.LowerScale = aDetailedChannelHeader.LowerScale;
            this.UpperScale = aDetailedChannelHeader.UpperScale;
            this.SamplingRate = aDetailedChannelHeader.SamplingRate;
            this.MemoryThreshold = aDetailedChannelHeader.MemoryThreshold;
            this.Damping = aDetailedChannelHeader.Damping;
        }
        // helper method
        private void LoadChannelProperties(DataFileDetailedChannelHeaderActive aDetailedChannelHeader,
                                         double aStartingCounter)
        {

            // user memo lines and comments
            this.UserMemo = aDetailedChannelHeader.UserMemoLines;

            // channel number mode, name and comments
            this.ChannelNumberMode = aDetailedChannelHeader.ChannelNumberMode;
            this.ChannelName = aDetailedChannelHeader.ChannelName;
            this.ChannelComment = aDetailedChannelHeader.ChannelComment;

            // measuring and display unit
            this.MeasuringUnit = aDetailedChannelHeader.MeasurementUnit;
            this.DisplayUnit = aDetailedChannelHeader.DisplayUnit;
            this.DisplayFactor = aDetailedChannelHeader.DisplayFactor;

            // alarm properties
            this.AlarmLower = aDetailedChannelHeader.AlarmLower;
            this.AlarmUpper = aDetailedChannelHeader.AlarmUpper;
            this.AlarmCounter = aDetailedChannelHeader.AlarmCounter;
            this.MaxAlarmCounter = aDetailedChannelHeader.MaxAlarmCounter;
            this.AlarmTimeInterval = aDetailedChannelHeader.AlarmTimeInterval;
            this.ZeroScale = aDetailedChannelHeader.ZeroScale;
            this.FullScale = aDetailedChannelHeader.FullScale;
            this.AlarmTimeActivation = aDetailedChannelHeader.AlarmTimeActivation;

            this.StartingCounter = aStartingCounter;

        }
        /// <summary>
        /// Creates an CDL statistical data file (*.DYS, *.HRS)
        /// with content from logger...
        /// It's called from exporting logger and file's 'NEW' action!
        /// </summary>
        public void LoadLoggerProperties(
            LoggerRecord aLogger,
            DataFileStatisticaOptions aFileType,
            DateTime aFirstValue)
        {
            DateTime firstValueTemp;

            // FirstValue, TimeSlice
            if (aFileType == DataFileStatisticaOptions.DYS)
            {
                firstValueTemp = aFirstValue.Date;
                this.TimeSlice = 24 * 3600;
            }
            else
            {
                firstValueTemp = new DateTime(aFirstValue.Year, aFirstValue.Month, aFirstValue.Day, aFirstValue.Hour, 0, 0);
                this.TimeSlice = 3600;
            }
            // The creation of the FirstValue:
            //   (a) HRS: the minutes and seconds are removed 
            //            = the first of the 60 minutes record of the synced hour
            //   (b) DYS: the hours (and below) are removed 
            //            = the first of the 24 hours record of the synced day
            //   (c) if the file already exists, the earlier of the calculated
            //       new time and existing one is taken
            if (this._FirstValue == DateTime.MinValue || this._FirstValue > firstValueTemp)
            {
                this._FirstValue = firstValueTemp;
            }

            // Area, Site, Logger, RomID
            this.Area = aLogger.Area;
            this.Site = aLogger.Site;
            this.Logger = aLogger.LoggerID;
            this.RomID = aLogger.RomID;

            // Logger comments
            if (aLogger.Comment != null)
            {
                if (aLogger.Comment.Length <= 16)
                {
                    this.LoggerComment01 = aLogger.Comment;
                    this.LoggerComment02 = "";
                }
                else
                {
                    this.LoggerComment01 = aLogger.Comment.Substring(0, 16);
                    this.LoggerComment02 = aLogger.Comment.Substring(16);
                }
            }
            else
            {
                this.LoggerComment01 = "";
                this.LoggerComment02 = "";
            }

            // Status bytes
            this.StatusByte1 = aLogger.Status1GeneralErrors;
            this.StatusByte2 = aLogger.Status2SpecificErrors;
            this.StatusByte3 = aLogger.Status3MemoryLayout;
            this.StatusByte4 = aLogger.Status4LoggerType;
            this.StatusByte5 = aLogger.Status5FirmwareRevision;
            this.StatusByte6 = aLogger.Status6LoggerLanguage;
            this.StatusByte7 = 0;
            this.StatusByte8 = aLogger.Status8SupplyVoltage;
            this.StatusByte9 = aLogger.Status9BatteryLife;
            this.StatusByteA = aLogger.StatusAMemoryModeOverflow;
            this.StatusByteB = aLogger.StatusBDaylightSavingTime;
            this.StatusByteC = 0;
            this.StatusByteD = aLogger.StatusDAlarmFeatures;
            this.StatusByteE = 0;
            this.StatusByteF = 0;

            // Channel mask, alarm status, alarm string...
            this.ChanAlarmMask = aLogger.AlarmMask;
            this.AlarmStatus = (byte)aLogger.AlarmStatus;
            this.AlarmString01 = "";
            this.AlarmString02 = "";

            // Memory used, measure start, measure end, day period...
            this.MemoryUsed = (int)aLogger.MemoryUsed;
            this.MeasureStart = aLogger.MeasureStart;
            this.MeasureEnd = aLogger.MeasureEnd;
            this.DayPeriodStart = aLogger.DayPeriodStart;
            this.DayPeriodEnd = aLogger.DayPeriodEnd;
            this.DaysHours = aLogger.DaysHours;
            this.WeeksDays = aLogger.WeeksDays;

            // PC download date/time
            DateTime now = DateTime.Now;
            this.PCDownloadDate = now.Date;
            this.PCDownloadTime = now.TimeOfDay;

            // Alarm destination
            this.AlarmDestination = (byte)aLogger.AlarmType;

            // more alarm datas...
            this.AlarmPhoneActivation = 0;
            this.AlarmPhoneNumber01 = "";
            this.AlarmPhoneNumber02 = "";

            // gis
            this.GisPosition = "";
            this.GisComment = "";

            // instrument firmware
            this.FirmwareDate = FirmwareDateAsDateTime(aLogger.FirmwareDate);

        }

        private DateTime FirmwareDateAsDateTime(string aValue)
        {
            string[] line;
            int day, month, year;
            try
            {
                line = aValue.Split('/');
                day = int.Parse(line[0]);
                month = int.Parse(line[1]);
                year = int.Parse(line[2]);
                return new DateTime(year, month, day);
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Initializes the records with ChangeType.None.
        /// aFirstValueTimestamp determinates the point in time where the
        /// records are to be set to ChangeType.None.
        /// </summary>
        /// <param name="aFirstValueTimestamp"></param>
        public void InitRecords(DataFileStatisticaOptions aFileType, DateTime aFirstValueTimestamp)
        {

            // Calculates count of records that are yet
            // in the file but not in the logger file.

            TimeSpan diff;
            int diffLoggerVsFile;
            int diffNewVsFile;
            int i = DataFileStatistical.WITHOUT_VALUES;
            int j;

            // search for 'EOH' status line
            while (i < this.lines.Count)
            {
                if (this.lines[i].StartsWith("[*******"))
                {
                    break;
                }
                i++;
            }

            string[] line;

            // read first lines
            try
            {
                for (
                    j = i + 1;
                    j < this.lines.Count;
                    j++)
                {
                    // create record
                    Record record = null;
                    if (this.lines[j].Trim() != "")
                    {
                        line = this.lines[j].Split(DataFileStatistical.tabSeparator);
                        if (line.Length < 3)
                        {
                            this.Records.Clear();
                            break;
                        }

                        record = new Record(double.Parse(line[0], CultureInfo.InvariantCulture),
                                            double.Parse(line[1], CultureInfo.InvariantCulture),
                                            double.Parse(line[2], CultureInfo.InvariantCulture));
                    }
                    this.Records.Add(record);
                }
            }
            catch
            {
                // any error => no factors in the file
                this.Records.Clear();
            }

            if (aFileType == DataFileStatisticaOptions.DYS)
            {
                diff = aFirstValueTimestamp - this.FirstValue;
                diffNewVsFile = diff.Days;
                diffLoggerVsFile = this.Records.Count - diffNewVsFile;
            }
            else
            {
                diff = aFirstValueTimestamp - this.FirstValue;
			    diffNewVsFile = (int)Math.Round(diff.TotalHours);
			    diffLoggerVsFile = this.Records.Count - diffNewVsFile;
            }

            // Erase the records of the file older than
            // the oldest record of the logger.
            if (diffNewVsFile <= 0)
            {
                this._Records.Clear();
            }
            else
            {

                // Remove count of records that are yet
                // in the file but not in the logger file.
                if (diffLoggerVsFile > 0)
                {
                    this._Records.RemoveRange(diffNewVsFile, diffLoggerVsFile);
                }

                // fill the missing records with empty ones
                while (diffLoggerVsFile < 0)
                {
                    this._Records.Add(null);
                    diffLoggerVsFile++;
                }

            }

        }

        /// <summary>
        /// ...into header while saving a new file
        /// initializing the records.
        /// </summary>
        /// <param name="aChannel"></param>
        /// <param name="aStartingCounter"></param>
        public void LoadChannelPropertiesPulse(ChannelRecordPulse aChannel,
                                               double aStartingCounter)
        {
            LoadChannelProperties((ChannelRecord)aChannel, aStartingCounter);
            this.CounterReading = aChannel.CounterReading;
            this.PulseValue = aChannel.PulseValue;
            this.PreDivider = aChannel.PreDivider;
            this.TimePeriod = 0;
            this.DeBounce = 0;
        }
        /// <summary>
        /// ...into header while saving a new file
        /// initializing the records.
        /// </summary>
        /// <param name="aChannel"></param>
        public void LoadChannelPropertiesAnalog(ChannelRecordAnalog aChannel,
                                                double aStartingCounter)
        {
            LoadChannelProperties((ChannelRecord)aChannel, aStartingCounter);
            this.LowerScale = aChannel.LowerScale;
            this.UpperScale = aChannel.UpperScale;
            this.SamplingRate = aChannel.SamplingRate.TotalSeconds;
            this.MemoryThreshold = aChannel.MemoryThreshold;
            this.ZeroScale = aChannel.ZeroScale;
            this.FullScale = aChannel.FullScale;
            this.Damping = 0;
        }
        // helper method
        private void LoadChannelProperties(ChannelRecord aChannel,
                                           double aStartingCounter)
        {

            // user memo with lines and comments
            this.UserMemo = aChannel.UserMemo;

            // channel number mode, name and comments
            this.ChannelNumberMode = aChannel.NumberMode;
            this.ChannelName = aChannel.Name;
            this.ChannelComment = aChannel.Comment;

            // measuring and display unit
            this.MeasuringUnit = aChannel.MeasurementUnit;
            this.DisplayUnit = (aChannel.DisplayUnit == null) ? "" : aChannel.DisplayUnit;
            this.DisplayFactor = aChannel.DisplayFactor;

            // alarm properties
            this.AlarmLower = aChannel.Alarm.Lower;
            this.AlarmUpper = aChannel.Alarm.Upper;
            this.AlarmCounter = aChannel.Alarm.Counter;
            this.MaxAlarmCounter = aChannel.Alarm.MaxCounter;
            this.AlarmTimeInterval = aChannel.Alarm.TimeInterval;
            this.ZeroScale = 0;
            this.FullScale = 0;
            this.AlarmTimeActivation = aChannel.Alarm.TimeActivation;

			this.StartingCounter = aStartingCounter;

        }
        #region load and save methods
        /// <summary>
        /// Save content of the instance into this file.
        /// Do not replace this method by the SaveAs method.
        /// </summary>
        /// <param name="aPath"></param>
        public void Save(string aPath)
        {

            StreamWriter writer = new StreamWriter(aPath, false, Encoding.GetEncoding(1252));

            // Start date and time
            this.WriteProperty(writer,
                               DataFileStatistical.codfsFirstValue,
                               this._FirstValue.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture));

            // End date and time
            this.WriteProperty(writer,
                               DataFileStatistical.codfsLastValue,
                               this._LastValue.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture));

            // Time slice
            this.WriteProperty(writer,
                               DataFileStatistical.codfsTimeSlice,
                               ((decimal)this._TimeSlice).ToString("0000000000000.00", CultureInfo.InvariantCulture));

            // Area Site Logger Rom-ID
            this.WriteProperty(writer,
                               DataFileStatistical.codfsArea,
                               this._Area.PadRight(8));
            this.WriteProperty(writer,
                               DataFileStatistical.codfsSite,
                               this._Site.PadRight(8));
            this.WriteProperty(writer,
                               DataFileStatistical.codfsLogger,
                               this._Logger.PadRight(8));
            this.WriteProperty(writer,
                               DataFileStatistical.codfsRomId,
                               this._RomID.PadRight(8));

            // Logger comment
            this.WriteProperty(writer,
                               DataFileStatistical.codfsLoggerComment01,
                               this._LoggerComment01.PadRight(16));
            this.WriteProperty(writer,
                               DataFileStatistical.codfsLoggerComment02,
                               this._LoggerComment02.PadRight(16));

            // Status bytes
            this.WriteProperty(
                writer,
                DataFileStatistical.codfsStatusByte01to03,
                (((byte)this._StatusByte1).ToString("X2")) + '\t' +
                (((byte)this._StatusByte2).ToString("X2")) + '\t' +
                (((byte)this._StatusByte3).ToString("X2")));
            this.WriteProperty(
                writer,
                DataFileStatistical.codfsStatusByte04to06,
                (((byte)this._StatusByte4).ToString("X2")) + '\t' +
                (((byte)this._StatusByte5).ToString("X2")) + '\t' +
                (((byte)this._StatusByte6).ToString("X2")));
            this.WriteProperty(
                writer,
                DataFileStatistical.codfsStatusByte07to09,
                (this._StatusByte7.ToString("X2")) + '\t' +
                (((byte)this._StatusByte8).ToString("X2")) + '\t' +
                (((byte)this._StatusByte9).ToString("X2")));
            this.WriteProperty(
                writer,
                DataFileStatistical.codfsStatusByte0Ato0C,
                (((byte)this._StatusByteA).ToString("X2")) + '\t' +
                (((byte)this._StatusByteB).ToString("X2")) + '\t' +
                (this._StatusByteC.ToString("X2")));
            this.WriteProperty(
                writer,
                DataFileStatistical.codfsStatusByte0Dto0F,
                (((byte)this._StatusByteD).ToString("X2")) + '\t' +
                (this._StatusByteE.ToString("X2")) + '\t' +
                (this._StatusByteF.ToString("X2")));

            // Channel alarm mask and alarm status
            this.WriteProperty(
                writer,
                DataFileStatistical.codfsChanAlarmMask,
                this._ChanAlarmMask.ToString("X2"));
            this.WriteProperty(
                writer,
                DataFileStatistical.codfsAlarmStatus,
                this._AlarmStatus.ToString("X2"));

            // Alarm strings
            this.WriteProperty(
                writer,
                DataFileStatistical.codfsAlarmString01,
                this._AlarmString01.PadLeft(64));
            this.WriteProperty(
                writer,
                DataFileStatistical.codfsAlarmString02,
                this._AlarmString02.PadLeft(64));

            // "Memory used"
            this.WriteProperty(
                writer,
                DataFileStatistical.codfsMemoryUsed,
                this._MemoryUsed.ToString("000"));

            // Measure Start and end date
            this.WriteProperty(
                writer,
                DataFileStatistical.codfsMeasureStart,
                this._MeasureStart.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            this.WriteProperty(
                writer,
                DataFileStatistical.codfsMeasureEnd,
                this._MeasureEnd.ToString("yyyyMMdd", CultureInfo.InvariantCulture));

            // Day period, days ;-)
            this.WriteProperty(
                writer,
                DataFileStatistical.codfsDayPeriodStart,
                this._DayPeriodStart.ToString("00"));
            this.WriteProperty(
                writer,
                DataFileStatistical.codfsDayPeriodEnd,
                this._DayPeriodEnd.ToString("00"));
            this.WriteProperty(
                writer,
                DataFileStatistical.codfsDaysHours,
                this._DaysHours.ToString("000"));
            this.WriteProperty(
                writer,
                DataFileStatistical.codfsWeeksDays,
                this._WeeksDays.ToString("000"));

            // PC Download date/time
            this.WriteProperty(
                writer,
                DataFileStatistical.codfsPCDownloadDate,
                this._PCDownloadDateTime.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
            this.WriteProperty(
                writer,
                DataFileStatistical.codfsPCDownloadTime,
                this._PCDownloadDateTime.Hour.ToString("00") +
                this._PCDownloadDateTime.Minute.ToString("00") +
                this._PCDownloadDateTime.Second.ToString("00") +
                (this._PCDownloadDateTime.Millisecond / 10).ToString("00"));

            // Alarm destinazion
            this.WriteProperty(
                writer,
                DataFileStatistical.codfsAlarmDestination,
                this._AlarmDestination.ToString("X2"));

            // More alarm... (not loaded)...
            if (this._AlarmPhoneActivationLoaded)
            {
                this.WriteProperty(
                    writer,
                    DataFileStatistical.codfsAlarmPhoneActivation,
                    this._AlarmPhoneActivation.ToString("X2"));
                this.WriteProperty(
                    writer,
                    DataFileStatistical.codfsAlarmPhoneNumber01,
                    this._AlarmPhoneNumber01.PadRight(32));
                this.WriteProperty(
                    writer,
                    DataFileStatistical.codfsAlarmPhoneNumber02,
                    this._AlarmPhoneNumber02.PadRight(32));
                this.WriteProperty(
                    writer,
                    DataFileStatistical.codfsGisPosition,
                    this._GisPosition.PadRight(32));
                this.WriteProperty(
                    writer,
                    DataFileStatistical.codfsGisComment,
                    this._GisComment.PadRight(32));

                // Instrument firmware date
                this.WriteProperty(
                    writer,
                    DataFileStatistical.codfsFirmwareDate,
                    this._FirmwareDate != DateTime.MinValue ? this._FirmwareDate.ToString("dd/MM/yy") : "--/--/--");
            }
            else
            {
                // reserved lines
                for (int n = 2; n < 8; n++)
                {
                    this.WriteProperty(
                        writer,
                        DataFileStatistical.codfsReservedLine + n.ToString("00"),
                        "                    ");
                }
            }

            // More alarm...
            for (int n = 8; n <= 20; n++)
            {
                this.WriteProperty(
                    writer,
                    DataFileStatistical.codfsReservedLine + n.ToString("00"),
                    "                    ");
            }

            string source;
            // is current channel pulse?
            bool isPulseChannel = (this.ChannelNumberMode[1] == 'D');

            // 5x user memo
            source = "";
            for (int i = 1; i <= 5; i++)
            {
                if (_UserMemo != null)
                {
                    source = this._UserMemo[i - 1];
                }
                this.WriteProperty(
                    writer,
                    DataFileStatistical.codfsUserMemo + " " + i.ToString("00"),
                    source);
            }

            // 5x user memo (PC)
            source = "";
            for (int i = 6; i <= 10; i++)
            {
                if (_UserMemoPC != null)
                {
                    source = this._UserMemoPC[i - 6];
                }
                this.WriteProperty(
                    writer,
                    DataFileStatistical.codfsUserMemo + " " + i.ToString("00"),
                    source);
            }

            // Channel number mode
            this.WriteProperty(
                writer,
                DataFileStatistical.codfsChannelNumberMode,
                this._ChannelNumberMode);

            // Channel name and comment
            this.WriteProperty(
                writer,
                DataFileStatistical.codfsChannelName,
                this._ChannelName.PadRight(8));
            this.WriteProperty(
                writer,
                DataFileStatistical.codfsChannelComment,
                this._ChannelComment.PadRight(16));

            // --
            if (isPulseChannel)
            {

                // Counter readings...
                this.WriteProperty(
                    writer,
                    DataFileStatistical.codfsCounterReading,
                    this._CounterReading.ToString(CultureInfo.InvariantCulture));

                // Pulse value
                this.WriteProperty(
                    writer,
                    DataFileStatistical.codfsPulseValue,
                    this._PulseValue.ToString(CultureInfo.InvariantCulture));

            }
            else
            {

                // Lower and upper scale
                this.WriteProperty(
                    writer,
                    DataFileStatistical.codfsLowerScale,
                    this._LowerScale.ToString(CultureInfo.InvariantCulture));

                this.WriteProperty(
                    writer,
                    DataFileStatistical.codfsUpperScale,
                    this._UpperScale.ToString(CultureInfo.InvariantCulture));

            }

            // Measuring and display unit
            this.WriteProperty(
                writer,
                DataFileStatistical.codfsMeasuringUnit,
                this._MeasuringUnit.PadRight(5));
            this.WriteProperty(
                writer,
                DataFileStatistical.codfsDisplayUnit,
                this._DisplayUnit.PadRight(5));

            // Diplay factor
            this.WriteProperty(
                writer,
                DataFileStatistical.codfsDisplayFactor,
                this._DisplayFactor.ToString("E", CultureInfo.InvariantCulture));

            // --
            if (isPulseChannel)
            {

                // Predivider
                this.WriteProperty(
                    writer,
                    DataFileStatistical.codfsPreDivider,
                    this._PreDivider.ToString("0000"));

                // Time period
                this.WriteProperty(
                    writer,
                    DataFileStatistical.codfsTimePeriod,
                    this._TimePeriod.ToString("0000"));

                // DeBounce
                this.WriteProperty(
                    writer,
                    DataFileStatistical.codfsDeBounce,
                    this._DeBounce.ToString("0000"));

            }
            else
            {

                // Sampling rate
                this.WriteProperty(
                    writer,
                    DataFileStatistical.codfsSamplingRate,
                    this._SamplingRate.ToString(CultureInfo.InvariantCulture));

                // Memory threshold
                this.WriteProperty(
                    writer,
                    DataFileStatistical.codfsMemoryThreshold,
                    this._MemoryThreshold.ToString(CultureInfo.InvariantCulture));

                // Damping
                this.WriteProperty(
                    writer,
                    DataFileStatistical.codfsDamping,
                    this._Damping.ToString("0000"));

            }

            // Alarm lower, upper, counder, interval...
            this.WriteProperty(
                writer,
                DataFileStatistical.codfsAlarmLower,
                this._AlarmLower.ToString(CultureInfo.InvariantCulture));

            this.WriteProperty(
                writer,
                DataFileStatistical.codfsAlarmUpper,
                this._AlarmUpper.ToString(CultureInfo.InvariantCulture));

            this.WriteProperty(
                writer,
                DataFileStatistical.codfsAlarmCounter,
                this._AlarmCounter.ToString("0000"));

            this.WriteProperty(
                writer,
                DataFileStatistical.codfsMaxAlarmCounter,
                this._MaxAlarmCounter.ToString("0000"));

            this.WriteProperty(
                writer,
                DataFileStatistical.codfsAlarmTimeInterval,
                this._AlarmTimeInterval.ToString("00000000"));

            // Zero and full scale
            this.WriteProperty(
                writer,
                DataFileStatistical.codfsZeroScale,
                this._ZeroScale.ToString("X8"));


            this.WriteProperty(
                writer,
                DataFileStatistical.codfsFullScale,
                this._FullScale.ToString("X8"));

            // Alarm time action mask
            this.WriteProperty(
                writer,
                DataFileStatistical.codfsAlarmTimeActivation,
                this._AlarmTimeActivation.ToString("00000000"));

            // Starting counter
            this.WriteProperty(
                writer,
                DataFileStatistical.codfsStartingCounter,
                this._StartingCounter.ToString(CultureInfo.InvariantCulture));

            // reserved lines
            for (int n = 3; n <= 20; n++)
            {
                this.WriteProperty(
                    writer,
                    DataFileStatistical.codfsReservedLine + n.ToString("00"),
                    "                    ");
            }

            // End of header line
            writer.WriteLine(DataFileStatistical.codfsEOH);

            // values
            foreach (Record record in this.Records)
            {
                this.WriteRecord(writer, record);
            }

            writer.Close();

        }
        // writes "<CAPTION>\t<VALUE>\t<VALUE>\t<VALUE>..."
        private void WriteProperty(StreamWriter aFile,
                                   string aCaption,
                                   string aValue)
        {
            aFile.WriteLine(CreateLineValue(aCaption, aValue));
        }
        // writes "<MIN>\t<AVG>\t<MAX>"
        private void WriteRecord(StreamWriter aFile, Record aRecord)
        {
            if (aRecord == null)
            {
                aFile.WriteLine("        \t        \t        ");
                return;
            }

            // valid values are only with 8 characters
            string min = aRecord.Min.ToString("0.000000", CultureInfo.InvariantCulture).Substring(0, 8);
            string avg = aRecord.Avg.ToString("0.000000", CultureInfo.InvariantCulture).Substring(0, 8);
            string max = aRecord.Max.ToString("0.000000", CultureInfo.InvariantCulture).Substring(0, 8);

            aFile.WriteLine(min + "\t" + avg + "\t" + max);
        }
        /// <summary>
        /// Save content of the instance into this file.
        /// </summary>
        /// <param name="aPath"></param>
        public void SaveAs(String aPath)
        {
            StreamWriter writer = new StreamWriter(aPath, false, Encoding.GetEncoding(1252));
            for (int i = 0; i < this.lines.Count; i++)
            {
                writer.WriteLine(this.lines[i]);
            }
            writer.Close();
        }
        #endregion
        #endregion
        #region Helper methods
        internal string CreateLineValue(string aCaption, string aValue)
        {
            return aCaption.PadRight(DataFileStatistical.coLineArea + 17) + "\t" + aValue;
        }
        internal string CreateLineValue(string aCaption, double aValue)
        {
            return aCaption.PadRight(DataFileStatistical.coLineArea + 17) + "\t" + aValue.ToString(CultureInfo.InvariantCulture);
        }
        internal void UpdateLineValue(int aLineNumber, string aValue)
        {
            string[] line = this.lines[aLineNumber].Split(DataFileStatistical.tabSeparator);
            this.lines[aLineNumber] = CreateLineValue(line[0], aValue);
        }
        internal void UpdateLineValue(int aLineNumber, double aValue)
        {
            string[] line = this.lines[aLineNumber].Split(DataFileStatistical.tabSeparator);
            this.lines[aLineNumber] = CreateLineValue(line[0], aValue);
        }
        /// <summary>
        /// Recalculates the values by changing the factor value.
        /// </summary>
        internal void RecalcValuesPulse(double aRecalcFactor)
        {

            int i = DataFileStatistical.WITHOUT_VALUES;
            // search for 'EOH' status line
            while (i < this.lines.Count)
            {
                if (this.lines[i].StartsWith("[*******"))
                {
                    break;
                }
                i++;
            }

            string[] line;
            string linetemp;

            // read first lines
            for (
                int j = i + 1;
                j < this.lines.Count;
                j++)
            {
                try
                {
                    if (this.lines[j].Trim() != "")
                    {
                        line = this.lines[j].Split(DataFileStatistical.tabSeparator);
                        if (line.Length >= 3)
                        {

                            double minVal = double.Parse(line[0], CultureInfo.InvariantCulture);
                            double avgVal = double.Parse(line[1], CultureInfo.InvariantCulture);
                            double maxVal = double.Parse(line[2], CultureInfo.InvariantCulture);

                            linetemp = (minVal * aRecalcFactor).ToString("0.000000", CultureInfo.InvariantCulture).Substring(0, 8) + "\t" +
                                       (avgVal * aRecalcFactor).ToString("0.000000", CultureInfo.InvariantCulture).Substring(0, 8) + "\t" +
                                       (maxVal * aRecalcFactor).ToString("0.000000", CultureInfo.InvariantCulture).Substring(0, 8);
                            for (int k = 3; k < line.Length; k++)
                            {
                                linetemp += '\t' + line[k];
                            }
                            this.lines[j] = linetemp;

                        }
                    }
                }
                catch { }
            }

        }
        internal void RecalcValuesAnalog(double aRecalcFactor, double aOriginalShift, double aNewShift)
        {

            int i = DataFileStatistical.WITHOUT_VALUES;
            // search for 'EOH' status line
            while (i < this.lines.Count)
            {
                if (this.lines[i].StartsWith("[*******"))
                {
                    break;
                }
                i++;
            }

            string[] line;
            string linetemp;

            // read first lines
            for (
                int j = i + 1;
                j < this.lines.Count;
                j++)
            {
                try
                {
                    if (this.lines[j].Trim() != "")
                    {

                        line = this.lines[j].Split(DataFileStatistical.tabSeparator);
                        if (line.Length >= 3)
                        {

                            double minVal = double.Parse(line[0], CultureInfo.InvariantCulture);
                            double avgVal = double.Parse(line[1], CultureInfo.InvariantCulture);
                            double maxVal = double.Parse(line[2], CultureInfo.InvariantCulture);

                            linetemp = (((minVal - aOriginalShift) * aRecalcFactor) + aNewShift).ToString("0.000000", CultureInfo.InvariantCulture).Substring(0, 8) + "\t" +
                                       (((avgVal - aOriginalShift) * aRecalcFactor) + aNewShift).ToString("0.000000", CultureInfo.InvariantCulture).Substring(0, 8) + "\t" +
                                       (((maxVal - aOriginalShift) * aRecalcFactor) + aNewShift).ToString("0.000000", CultureInfo.InvariantCulture).Substring(0, 8);
                            for (int k = 3; k < line.Length; k++)
                            {
                                linetemp += '\t' + line[k];
                            }
                            this.lines[j] = linetemp;

                        }
                    }
                }
                catch { }
            }

        }
        #endregion

        #region Properties
        /// <summary>
        /// Path of the file; the extension determinates the file type.
        /// </summary>
        public string Path
        {
            get
            {
                return this._Path;
            }
            set
            {
                this._Path = value;
                string extension = System.IO.Path.GetExtension(value);
                if (string.Compare(extension, ".DYS", true) == 0)
                {
                    this._Type = DataFileStatisticalType.DYS;
                }
                else if (string.Compare(extension, ".HRS", true) == 0)
                {
                    this._Type = DataFileStatisticalType.HRS;
                }
                else
                {
                    this._Type = DataFileStatisticalType.Unknown;
                }
            }
        }
        public DataFileStatisticalType Type
        {
            get
            {
                return this._Type;
            }
        }
        /// <summary>
        /// If true, the value lines of Lines get their timestamp as comment.
        /// </summary>
        public bool WithComments
        {
            get
            {
                return this._WithComments;
            }
            set
            {
                this._WithComments = value;
            }
        }
        public string[] Lines
        {
            get
            {
                string[] result = new string[this.lines.Count];
                if (this._WithComments)
                {
                    for (int i = 0; i < this.lines.Count; i++)
                    {
                        result[i] = this.GetCommentedLine(i);
                    }
                }
                else
                {
                    for (int i = 0; i < this.lines.Count; i++)
                    {
                        result[i] = this.lines[i];
                    }
                }
                return result;
            }
        }
        public DateTime FirstValue
        {
            get
            {
                if (this._FirstValue == DateTime.MinValue)
                {
                    this._FirstValue = this.parseDateTime(this.getLineValue(0), 0);
                }
                return this._FirstValue;
            }
            set
            {
                this._FirstValue = value;
            }
        }
        public DateTime LastValue
        {
            get
            {
                if (this._LastValue == DateTime.MinValue)
                {
                    this._LastValue = this.parseDateTime(this.getLineValue(1), 1);
                }
                return this._LastValue;
            }
            set
            {
                this._LastValue = value;
            }
        }
        public int TimeSlice
        {
            get
            {
                if (this._TimeSlice == int.MinValue)
                {
                    this._TimeSlice = (int)double.Parse(this.getLineValue(2), CultureInfo.InvariantCulture);
                }
                return this._TimeSlice;
            }
            set
            {
                this._TimeSlice = value;
            }
        }
        public string Area
        {
            get
            {
                if (this._Area == null)
                {
                    this._Area = this.getLineValue(DataFileStatistical.coLineArea);
                }
                return this._Area;
            }
            set
            {
                this._Area = value;
            }
        }
        public string Site
        {
            get
            {
                if (this._Site == null)
                {
                    this._Site = this.getLineValue(DataFileStatistical.coLineSite);
                }
                return this._Site;
            }
            set
            {
                this._Site = value;
            }
        }
        public string Logger
        {
            get
            {
                if (this._Logger == null)
                {
                    this._Logger = this.getLineValue(DataFileStatistical.coLineLoggerID);
                }
                return this._Logger;
            }
            set
            {
                this._Logger = value;
            }
        }
        public string RomID
        {
            get
            {
                if (this._RomID == null)
                {
                    this._RomID = this.getLineValue(6);
                }
                return this._RomID;
            }
            set
            {
                this._RomID = value;
            }
        }
        public string LoggerComment01
        {
            get
            {
                if (this._LoggerComment01 == null)
                {
                    this._LoggerComment01 = this.getLineValue(DataFileStatistical.coLineLoggerComment01);
                }
                return this._LoggerComment01;
            }
            set
            {
                this._LoggerComment01 = value;
            }
        }
        public string LoggerComment02
        {
            get
            {
                if (this._LoggerComment02 == null)
                {
                    this._LoggerComment02 = this.getLineValue(DataFileStatistical.coLineLoggerComment02);
                }
                return this._LoggerComment02;
            }
            set
            {
                this._LoggerComment02 = value;
            }
        }
        public LoggerStatusByte1 StatusByte1
        {
            get
            {
                if (!this._StatusByte1Loaded)
                {
                    this.StatusByte1 = (LoggerStatusByte1)this.parseByte(this.getLineValue(9), 9, 0);
                }
                return this._StatusByte1;
            }
            set
            {
                this._StatusByte1 = value;
                this._StatusByte1Loaded = true;
            }
        }
        public LoggerStatusByte2 StatusByte2
        {
            get
            {
                if (!this._StatusByte2Loaded)
                {
                    this.StatusByte2 = (LoggerStatusByte2)this.parseByte(this.getLineValue(9), 9, 1);
                }
                return this._StatusByte2;
            }
            set
            {
                this._StatusByte2 = value;
                this._StatusByte2Loaded = true;
            }
        }
        public LoggerStatusByte3 StatusByte3
        {
            get
            {
                if (!this._StatusByte3Loaded)
                {
                    this.StatusByte3 = (LoggerStatusByte3)this.parseByte(this.getLineValue(9), 9, 2);
                }
                return this._StatusByte3;
            }
            set
            {
                this._StatusByte3 = value;
                this._StatusByte3Loaded = true;
            }
        }
        public LoggerStatusByte4 StatusByte4
        {
            get
            {
                if (!this._StatusByte4Loaded)
                {
                    this.StatusByte4 = (LoggerStatusByte4)this.parseByte(this.getLineValue(10), 10, 0);
                }
                return this._StatusByte4;
            }
            set
            {
                this._StatusByte4 = value;
                this._StatusByte4Loaded = true;
            }
        }
        public LoggerStatusByte5 StatusByte5
        {
            get
            {
                if (!this._StatusByte5Loaded)
                {
                    this.StatusByte5 = (LoggerStatusByte5)this.parseByte(this.getLineValue(10), 10, 1);
                }
                return this._StatusByte5;
            }
            set
            {
                this._StatusByte5 = value;
                this._StatusByte5Loaded = true;
            }
        }
        public LoggerStatusByte6 StatusByte6
        {
            get
            {
                if (!this._StatusByte6Loaded)
                {
                    this.StatusByte6 = (LoggerStatusByte6)this.parseByte(this.getLineValue(10), 10, 2);
                }
                return this._StatusByte6;
            }
            set
            {
                this._StatusByte6 = value;
                this._StatusByte6Loaded = true;
            }
        }
        public byte StatusByte7
        {
            get
            {
                if (!this._StatusByte7Loaded)
                {
                    this.StatusByte7 = this.parseByte(this.getLineValue(11), 11, 0);
                }
                return this._StatusByte7;
            }
            set
            {
                this._StatusByte7 = value;
                this._StatusByte7Loaded = true;
            }
        }
        public LoggerStatusByte8 StatusByte8
        {
            get
            {
                if (!this._StatusByte8Loaded)
                {
                    this.StatusByte8 = (LoggerStatusByte8)this.parseByte(this.getLineValue(11), 11, 1);
                }
                return this._StatusByte8;
            }
            set
            {
                this._StatusByte8 = value;
                this._StatusByte8Loaded = true;
            }
        }
        public LoggerStatusByte9 StatusByte9
        {
            get
            {
                if (!this._StatusByte9Loaded)
                {
                    this.StatusByte9 = (LoggerStatusByte9)this.parseByte(this.getLineValue(11), 11, 2);
                }
                return this._StatusByte9;
            }
            set
            {
                this._StatusByte9 = value;
                this._StatusByte9Loaded = true;
            }
        }
        public LoggerStatusByteA StatusByteA
        {
            get
            {
                if (!this._StatusByteALoaded)
                {
                    this.StatusByteA = (LoggerStatusByteA)this.parseByte(this.getLineValue(12), 12, 0);
                }
                return this._StatusByteA;
            }
            set
            {
                this._StatusByteA = value;
                this._StatusByteALoaded = true;
            }
        }
        public LoggerStatusByteB StatusByteB
        {
            get
            {
                if (!this._StatusByteBLoaded)
                {
                    this.StatusByteB = (LoggerStatusByteB)this.parseByte(this.getLineValue(12), 12, 1);
                }
                return this._StatusByteB;
            }
            set
            {
                this._StatusByteB = value;
                this._StatusByteBLoaded = true;
            }
        }
        public byte StatusByteC
        {
            get
            {
                if (!this._StatusByteCLoaded)
                {
                    this.StatusByteC = this.parseByte(this.getLineValue(12), 12, 2);
                }
                return this._StatusByteC;
            }
            set
            {
                this._StatusByteC = value;
                this._StatusByteCLoaded = true;
            }
        }
        public LoggerStatusByteD StatusByteD
        {
            get
            {
                if (!this._StatusByteDLoaded)
                {
                    this.StatusByteD = (LoggerStatusByteD)this.parseByte(this.getLineValue(13), 13, 0);
                }
                return this._StatusByteD;
            }
            set
            {
                this._StatusByteD = value;
                this._StatusByteDLoaded = true;
            }
        }
        public byte StatusByteE
        {
            get
            {
                if (!this._StatusByteELoaded)
                {
                    this.StatusByteE = this.parseByte(this.getLineValue(13), 13, 1);
                }
                return this._StatusByteE;
            }
            set
            {
                this._StatusByteE = value;
                this._StatusByteELoaded = true;
            }
        }
        public byte StatusByteF
        {
            get
            {
                if (!this._StatusByteFLoaded)
                {
                    this.StatusByteF = this.parseByte(this.getLineValue(13), 13, 2);
                }
                return this._StatusByteF;
            }
            set
            {
                this._StatusByteF = value;
                this._StatusByteFLoaded = true;
            }
        }
        public byte ChanAlarmMask
        {
            get
            {
                if (!this._ChanAlarmMaskLoaded)
                {
                    this.ChanAlarmMask = this.parseByte(this.getLineValue(14), 14, 0);
                }
                return this._ChanAlarmMask;
            }
            set
            {
                this._ChanAlarmMask = value;
                this._ChanAlarmMaskLoaded = true;
            }
        }
        public byte AlarmStatus
        {
            get
            {
                if (!this._AlarmStatusLoaded)
                {
                    this.AlarmStatus = this.parseByte(this.getLineValue(15), 15, 0);
                }
                return this._AlarmStatus;
            }
            set
            {
                this._AlarmStatus = value;
                this._AlarmStatusLoaded = true;
            }
        }
        public string AlarmString01
        {
            get
            {
                if (this._AlarmString01 == null)
                {
                    this._AlarmString01 = this.getLineValue(16);
                }
                return this._AlarmString01;
            }
            set
            {
                this._AlarmString01 = value;
            }
        }
        public string AlarmString02
        {
            get
            {
                if (this._AlarmString02 == null)
                {
                    this._AlarmString02 = this.getLineValue(17);
                }
                return this._AlarmString02;
            }
            set
            {
                this._AlarmString02 = value;
            }
        }
        public int MemoryUsed
        {
            get
            {
                if (this._MemoryUsed == 0)
                {
                    this._MemoryUsed = this.parseInt(this.getLineValue(18), 18);
                }
                return this._MemoryUsed;
            }
            set
            {
                this._MemoryUsed = value;
            }
        }
        public DateTime MeasureStart
        {
            get
            {
                if (this._MeasureStart == DateTime.MinValue)
                {
                    this._MeasureStart = this.parseDate(this.getLineValue(19), 19);
                }
                return this._MeasureStart;
            }
            set
            {
                this._MeasureStart = value;
            }
        }
        public DateTime MeasureEnd
        {
            get
            {
                if (this._MeasureEnd == DateTime.MinValue)
                {
                    this._MeasureEnd = this.parseDate(this.getLineValue(20), 20);
                }
                return this._MeasureEnd;
            }
            set
            {
                this._MeasureEnd = value;
            }
        }
        public int DayPeriodStart
        {
            get
            {
                if (this._DayPeriodStart == int.MinValue)
                {
                    this._DayPeriodStart = this.parseInt(this.getLineValue(21), 21);
                }
                return this._DayPeriodStart;
            }
            set
            {
                this._DayPeriodStart = value;
            }
        }
        public int DayPeriodEnd
        {
            get
            {
                if (this._DayPeriodEnd == int.MinValue)
                {
                    this._DayPeriodEnd = this.parseInt(this.getLineValue(22), 22);
                }
                return this._DayPeriodEnd;
            }
            set
            {
                this._DayPeriodEnd = value;
            }
        }
        public int DaysHours
        {
            get
            {
                if (this._DaysHours == int.MinValue)
                {
                    this._DaysHours = this.parseInt(this.getLineValue(23), 23);
                }
                return this._DaysHours;
            }
            set
            {
                this._DaysHours = value;
            }
        }
        public int WeeksDays
        {
            get
            {
                if (this._WeeksDays == int.MinValue)
                {
                    this._WeeksDays = this.parseInt(this.getLineValue(24), 24);
                }
                return this._WeeksDays;
            }
            set
            {
                this._WeeksDays = value;
            }
        }
        public DateTime PCDownloadDate
        {
            get
            {
                if (this._PCDownloadDateTime == DateTime.MinValue)
                {
                    this._PCDownloadDateTime = this.parseDate(this.getLineValue(25), 25) + this.parseTime(this.getLineValue(26), 26);
                }
                return this._PCDownloadDateTime.Date;
            }
            set
            {
                this._PCDownloadDateTime = value.Date + this._PCDownloadDateTime.TimeOfDay;
            }
        }
        public TimeSpan PCDownloadTime
        {
            get
            {
                if (this._PCDownloadDateTime == DateTime.MinValue)
                {
                    this._PCDownloadDateTime = this.parseDate(this.getLineValue(25), 25) + this.parseTime(this.getLineValue(26), 26);
                }
                return this._PCDownloadDateTime.TimeOfDay;
            }
            set
            {
                this._PCDownloadDateTime = this._PCDownloadDateTime.Date + value;
            }
        }
        public byte AlarmDestination
        {
            get
            {
                if (!this._AlarmDestinationLoaded)
                {
                    this.AlarmDestination = this.parseByte(this.getLineValue(27), 27, 0);
                }
                return this._AlarmDestination;
            }
            set
            {
                this._AlarmDestination = value;
                this._AlarmDestinationLoaded = true;
            }
        }
        public byte AlarmPhoneActivation
        {
            get
            {
                if (!this._AlarmPhoneActivationLoaded)
                {
                    string value = this.getLineValue(28).Trim();
                    if (value == "")
                    {
                        this.AlarmPhoneActivation = 0;
                    }
                    else
                    {
                        this.AlarmPhoneActivation = this.parseByte(value, 28, 0);
                    }
                }
                return this._AlarmPhoneActivation;
            }
            set
            {
                this._AlarmPhoneActivation = value;
                this._AlarmPhoneActivationLoaded = true;
            }
        }
        public string AlarmPhoneNumber01
        {
            get
            {
                if (this._AlarmPhoneNumber01 == null)
                {
                    this._AlarmPhoneNumber01 = this.getLineValue(29);
                }
                return this._AlarmPhoneNumber01;
            }
            set
            {
                this._AlarmPhoneNumber01 = value;
            }
        }
        public string AlarmPhoneNumber02
        {
            get
            {
                if (this._AlarmPhoneNumber02 == null)
                {
                    this._AlarmPhoneNumber02 = this.getLineValue(30);
                }
                return this._AlarmPhoneNumber02;
            }
            set
            {
                this._AlarmPhoneNumber02 = value;
            }
        }
        public string GisPosition
        {
            get
            {
                if (this._GisPosition == null)
                {
                    this._GisPosition = this.getLineValue(31);
                }
                return this._GisPosition;
            }
            set
            {
                this._GisPosition = value;
            }
        }
        public string GisComment
        {
            get
            {
                if (this._GisComment == null)
                {
                    this._GisComment = this.getLineValue(32);
                }
                return this._GisComment;
            }
            set
            {
                this._GisComment = value;
            }
        }
        public DateTime FirmwareDate
        {
            get
            {
                if (this._FirmwareDate == DateTime.MinValue)
                {
                    string value = this.getLineValue(33).Trim();
                    DateTime parsed;
                    if (DateTime.TryParseExact(value, "dd/MM/yy", CultureInfo.CurrentCulture, DateTimeStyles.None, out parsed) ||
                        DateTime.TryParseExact(value, "dd/MM/yy", CultureInfo.InvariantCulture, DateTimeStyles.None, out parsed))
                    {
                        this._FirmwareDate = parsed;
                    }
                    else if (value != "" && value != "--/--/--")
                    {
                        this._FirmwareDate = this.parseDate(value, 33);
                    }
                }
                return this._FirmwareDate;
            }
            set
            {
                this._FirmwareDate = value;
            }
        }
        public byte AlarmContact
        {
            get
            {
                if (!this._AlarmContactLoaded)
                {
                    this.AlarmContact = this.parseByte(this.getLineValue(27), 27, 0);
                }
                return this._AlarmContact;
            }
            set
            {
                this._AlarmContact = value;
                this._AlarmContactLoaded = true;
            }
        }
        public string[] UserMemo
        {
            get
            {
                if (this._UserMemo == null)
                {
                    this._UserMemo = new string[5];
                    for (int i = 0; i < 5; i++)
                    {
                        this._UserMemo[i] = this.getLineValue(DataFileStatistical.coLineChannelUserMemo + i).Trim();
                    }
                }
                return this._UserMemo;
            }
            set
            {
                this._UserMemo = value;
            }
        }
        public string[] UserMemoPC
        {
            get
            {
                if (this._UserMemoPC == null)
                {
                    this._UserMemoPC = new string[5];
                    for (int i = 0; i < 5; i++)
                    {
                        this._UserMemoPC[i] = this.getLineValue(DataFileStatistical.coLineChannelUserMemoPC + i).Trim();
                    }
                }
                return this._UserMemoPC;
            }
            set
            {
                this._UserMemoPC = value;
            }
        }
        public string ChannelNumberMode
        {
            get
            {
                if (this._ChannelNumberMode == null)
                {
                    this._ChannelNumberMode = this.getLineValue(DataFileStatistical.coLineChannelNumberMode);
                }
                if (this._ChannelNumberMode.Length < 2)
                {
                    throw new Exception(rsFileCorrupted + " (" + System.IO.Path.GetFileName(this.Path) + ", " +
                                        rsLine + " 57) - " + rsInvalidChannelMode);
                }
                return this._ChannelNumberMode;
            }
            set
            {
                this._ChannelNumberMode = value;
            }
        }
        public string ChannelName
        {
            get
            {
                if (this._ChannelName == null)
                {
                    this._ChannelName = this.getLineValue(DataFileStatistical.coLineChannelName);
                }
                return this._ChannelName;
            }
            set
            {
                this._ChannelName = value;
            }
        }
        public string ChannelComment
        {
            get
            {
                if (this._ChannelComment == null)
                {
                    this._ChannelComment = this.getLineValue(DataFileStatistical.coLineChannelComment);
                }
                return this._ChannelComment;
            }
            set
            {
                this._ChannelComment = value;
            }
        }
        public double CounterReading
        {
            get
            {
                if (this._CounterReading == double.MinValue)
                {
                    this._CounterReading = this.parseDouble(this.getLineValue(DataFileStatistical.coLineCounterReading), DataFileStatistical.coLineCounterReading);
                }
                return this._CounterReading;
            }
            set
            {
                this._CounterReading = value;
            }
        }
        public double LowerScale
        {
            get
            {
                if (this._LowerScale == double.MinValue)
                {
                    this._LowerScale = this.parseDouble(this.getLineValue(DataFileStatistical.coLineLowerScale), DataFileStatistical.coLineLowerScale);
                }
                return this._LowerScale;
            }
            set
            {
                this._LowerScale = value;
            }
        }
        public double PulseValue
        {
            get
            {
                if (this._PulseValue == double.MinValue)
                {
                    this._PulseValue = this.parseDouble(this.getLineValue(DataFileStatistical.coLinePulseValue), DataFileStatistical.coLinePulseValue);
                }
                return this._PulseValue;
            }
            set
            {
                this._PulseValue = value;
            }
        }
        public double UpperScale
        {
            get
            {
                if (this._UpperScale == double.MinValue)
                {
                    this._UpperScale = this.parseDouble(this.getLineValue(DataFileStatistical.coLineUpperScale), DataFileStatistical.coLineUpperScale);
                }
                return this._UpperScale;
            }
            set
            {
                this._UpperScale = value;
            }
        }
        public string MeasuringUnit
        {
            get
            {
                if (this._MeasuringUnit == null)
                {
                    this._MeasuringUnit = this.getLineValue(DataFileStatistical.coLineMeasuringUnit);
                }
                return this._MeasuringUnit;
            }
            set
            {
                this._MeasuringUnit = value;
            }
        }
        public string DisplayUnit
        {
            get
            {
                if (this._DisplayUnit == null)
                {
                    this._DisplayUnit = this.getLineValue(DataFileStatistical.coLineDisplayUnit);
                }
                return this._DisplayUnit;
            }
            set
            {
                this._DisplayUnit = value;
            }
        }
        public double DisplayFactor
        {
            get
            {
                if (this._DisplayFactor == double.MinValue)
                {
                    this._DisplayFactor = this.parseDouble(this.getLineValue(DataFileStatistical.coLineDisplayFactor), DataFileStatistical.coLineDisplayFactor);
                }
                return this._DisplayFactor;
            }
            set
            {
                this._DisplayFactor = value;
            }
        }
        public int PreDivider
        {
            get
            {
                if (this._PreDivider == int.MinValue)
                {
                    this._PreDivider = this.parseInt(this.getLineValue(65), 65);
                }
                return this._PreDivider;
            }
            set
            {
                this._PreDivider = value;
            }
        }
        public double SamplingRate
        {
            get
            {
                if (this._SamplingRate == double.MinValue)
                {
                    this._SamplingRate = this.parseDouble(this.getLineValue(65), 65);
                }
                return this._SamplingRate;
            }
            set
            {
                this._SamplingRate = value;
            }
        }
        public int TimePeriod
        {
            get
            {
                if (this._TimePeriod == int.MinValue)
                {
                    this._TimePeriod = this.parseInt(this.getLineValue(66), 66);
                }
                return this._TimePeriod;
            }
            set
            {
                this._TimePeriod = value;
            }
        }
        public double MemoryThreshold
        {
            get
            {
                if (this._MemoryThreshold == double.MinValue)
                {
                    this._MemoryThreshold = this.parseDouble(this.getLineValue(66), 66);
                }
                return this._MemoryThreshold;
            }
            set
            {
                this._MemoryThreshold = value;
            }
        }
        public int DeBounce
        {
            get
            {
                if (this._DeBounce == int.MinValue)
                {
                    this._DeBounce = this.parseInt(this.getLineValue(67), 67);
                }
                return this._DeBounce;
            }
            set
            {
                this._DeBounce = value;
            }
        }
        public int Damping
        {
            get
            {
                if (this._Damping == int.MinValue)
                {
                    this._Damping = this.parseInt(this.getLineValue(67), 67);
                }
                return this._Damping;
            }
            set
            {
                this._Damping = value;
            }
        }
        public double AlarmLower
        {
            get
            {
                if (this._AlarmLower == double.MinValue)
                {
                    this._AlarmLower = this.parseDouble(this.getLineValue(68), 68);
                }
                return this._AlarmLower;
            }
            set
            {
                this._AlarmLower = value;
            }
        }
        public double AlarmUpper
        {
            get
            {
                if (this._AlarmUpper == double.MinValue)
                {
                    this._AlarmUpper = this.parseDouble(this.getLineValue(69), 69);
                }
                return this._AlarmUpper;
            }
            set
            {
                this._AlarmUpper = value;
            }
        }
        public int AlarmCounter
        {
            get
            {
                if (this._AlarmCounter == int.MinValue)
                {
                    this._AlarmCounter = this.parseInt(this.getLineValue(70), 70);
                }
                return this._AlarmCounter;
            }
            set
            {
                this._AlarmCounter = value;
            }
        }
        public int MaxAlarmCounter
        {
            get
            {
                if (this._MaxAlarmCounter == int.MinValue)
                {
                    this._MaxAlarmCounter = this.parseInt(this.getLineValue(71), 71);
                }
                return this._MaxAlarmCounter;
            }
            set
            {
                this._MaxAlarmCounter = value;
            }
        }
        public int AlarmTimeInterval
        {
            get
            {
                if (this._AlarmTimeInterval == int.MinValue)
                {
                    this._AlarmTimeInterval = this.parseInt(this.getLineValue(72), 72);
                }
                return this._AlarmTimeInterval;
            }
            set
            {
                this._AlarmTimeInterval = value;
            }
        }
        public int ZeroScale
        {
            get
            {
                if (this._ZeroScale == int.MinValue)
                {
                    this._ZeroScale = this.parseHex(this.getLineValue(73), 73);
                }
                return this._ZeroScale;
            }
            set
            {
                this._ZeroScale = value;
            }
        }
        public int FullScale
        {
            get
            {
                if (this._FullScale == int.MinValue)
                {
                    this._FullScale = this.parseHex(this.getLineValue(74), 74);
                }
                return this._FullScale;
            }
            set
            {
                this._FullScale = value;
            }
        }
        public int AlarmTimeActivation
        {
            get
            {
                if (this._AlarmTimeActivation == int.MinValue)
                {
                    this._AlarmTimeActivation = this.parseInt(this.getLineValue(75), 75);
                }
                return this._AlarmTimeActivation;
            }
            set
            {
                this._AlarmTimeActivation = value;
            }
        }
        public double StartingCounter
        {
            get
            {
                if (this._StartingCounter == double.MinValue)
                {
                    this._StartingCounter = this.parseDouble(this.getLineValue(76), 76);
                }
                return this._StartingCounter;
            }
            set
            {
                this._StartingCounter = value;
            }
        }
        /// <summary>
        /// Returns the min, average or max values; parses them on first access.
        /// </summary>
        public double?[] this[DataFileStatistical.ValueType type]
        {
            get
            {
                if (this.values == null)
                {
                    this.parseValues();
                }
                return this.values[(int)type];
            }
        }
        public int ValueCount
        {
            get
            {
                return this[DataFileStatistical.ValueType.Min].Length;
            }
        }
        public List<Record> Records
        {
            get
            {
                if (this._Records == null)
                {
                    this._Records = new List<Record>();
                }
                return this._Records;
            }
        }
        #endregion

        #region Nested types
        /// <summary>
        /// One line of min, average and max value.
        /// </summary>
        public class Record
        {
            public double Min;
            public double Avg;
            public double Max;

            public Record()
            {
            }
            public Record(double aMin, double aAvg, double aMax)
            {
                this.Min = aMin;
                this.Avg = aAvg;
                this.Max = aMax;
            }
        }
        public enum ValueType
        {
            Min = 0,
            Average = 1,
            Max = 2,
        }
        #endregion
    }
}
