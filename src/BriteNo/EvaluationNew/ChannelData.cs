/*
 * Describes one measuring channel of a logger for XML storage: its name, channel ID, units,
 * display factor, value range and pulse value. The owning LoggerData and the DataSource are
 * excluded from serialization and have to be attached in code. The id attribute and the full-name
 * properties read Logger, so they throw a NullReferenceException while Logger is null. Whether a
 * channel counts as pulse follows from ChannelID, and RangeTo rounds only if the channel is pulse
 * when the value is assigned, so ChannelID has to be set before RangeTo.
 */
using System;
using System.Xml.Serialization;

namespace BriteNo.EvaluationNew
{
    public class ChannelData
    {
        private LoggerData _Logger;

        [XmlIgnore]
        public LoggerData Logger
        {
            get { return _Logger; }
            set { _Logger = value; }
        }



        private string _ChannelName;

        /// <summary>
        /// Gives every field a non-null default, so a new or deserialized channel starts with empty
        /// texts, a display factor of 1 and a range of 0 to 1.
        /// </summary>
        public ChannelData()
        {
            _ChannelName = "";
            _ChannelID = DataFileDetailedDataEventChannel.D1;
            _MeasuringUnit = "";
            _DisplayUnit = "";
            _DisplayFactor = 1;
            _Comment = "";
            _RangeFrom = 0;
            _RangeTo = 1;
        }

        public ChannelData(string channelName, LoggerData logger) : this()
        {
            _ChannelName = channelName;
            _Logger = logger;
        }

        /// <summary>
        /// Serialized as an attribute that joins the logger's area, site and name and the channel
        /// name with backslashes. The empty setter makes the property writable, so XmlSerializer
        /// includes it, and any value read back is discarded.
        /// </summary>
        [XmlAttribute]
        public string id
        {
            get { return Logger.Area + @"\" + Logger.Site + @"\" + Logger.LoggerName + @"\" + ChannelName; }
            set { }
        }

        public string ChannelName
        {
            get { return _ChannelName; }
            set { _ChannelName = value; }
        }



        private DataFileDetailedDataEventChannel _ChannelID;

        public DataFileDetailedDataEventChannel ChannelID
        {
            get { return _ChannelID; }
            set { _ChannelID = value; }
        }

        /// <summary>
        /// Compares the enum's underlying values, so every channel ID whose value is below A1
        /// counts as pulse.
        /// </summary>
        public bool IsPulse
        {
            get { return _ChannelID < DataFileDetailedDataEventChannel.A1; }
        }



        private string _MeasuringUnit;

        public string MeasuringUnit
        {
            get { return _MeasuringUnit; }
            set { _MeasuringUnit = value; }
        }



        private string _DisplayUnit;

        public string DisplayUnit
        {
            get { return _DisplayUnit; }
            set { _DisplayUnit = value; }
        }



        private double _DisplayFactor;

        public double DisplayFactor
        {
            get { return _DisplayFactor; }
            set { _DisplayFactor = value; }
        }



        private double _RangeFrom;

        public double RangeFrom
        {
            get { return _RangeFrom; }
            set { _RangeFrom = value; }
        }



        private double _RangeTo;

        public double RangeTo
        {
            get { return _RangeTo; }
            set
            {
                // Values for non-pulse channels are stored exactly as given.
                if (IsPulse)
                {
                    // only allow three sigificant digits
                    var exponent = Math.Truncate(Math.Log10(value));
                    // Keeps three significant digits: a value of 1234 gives exponent 3 and scale 0.1, so
                    // it is stored as 1230; 0.5 gives exponent 0 and scale 100, so it stays 0.5. A value
                    // of zero or below makes Log10 non-finite and the result becomes NaN.
                    var scale = Math.Pow(10.0, 2 - exponent);
                    value = Math.Round(value*scale);
                    value /= scale;
                }
                _RangeTo = value;
            }
        }



        private double _PulseValue;

        public double PulseValue
        {
            get { return _PulseValue; }
            set { _PulseValue = value; }
        }

        private ChannelDataSource _DataSource;

        [XmlIgnore]
        public ChannelDataSource DataSource
        {
            // Throws instead of returning null, so a missing assignment shows up at the first
            // read.
            get
            {
                if (_DataSource == null)
                    throw new Exception(@"ChannelData: DataSource was not initialized");
                return _DataSource;
            }
            set { _DataSource = value; }
        }

        private string _Comment;

        [XmlIgnore]
        public string Comment
        {
            get { return _Comment; }
            set { _Comment = value; }
        }

        /// <summary>
        /// With area N, site S, logger L and channel C this gives "N S L C", while
        /// FullChannelNameDivided gives "N\S\L:C".
        /// </summary>
        [XmlIgnore]
        public string FullChannelName
        { get { return Logger.Area + @" " + Logger.Site + @" " + Logger.LoggerName + @" " + ChannelName; }}

        [XmlIgnore]
        public string FullChannelNameDivided
        { get { return Logger.Area + @"\" + Logger.Site + @"\" + Logger.LoggerName + @":" + ChannelName; }}

        [XmlIgnore]
        public string FullChannelComment
        {
            get
            {
                string result = Logger.Comment;
                // The separator is added only when both parts have text. A logger comment "Roof"
                // and a channel comment "Flow" give "Roof, Flow", while an empty logger comment
                // gives just "Flow".
                if (!string.IsNullOrEmpty(result) && !string.IsNullOrEmpty(Comment))
                {
                    result += ", ";
                }
                result += Comment;
                return result;
            }
        }
    }
}
