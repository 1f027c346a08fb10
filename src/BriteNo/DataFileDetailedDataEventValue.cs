/*
 * Wraps one variable-length data-event record and decodes its channel, tick delta, signed index
 * and sign, with the first byte choosing the layout. The constructor that takes a
 * LoggerDataContext hands the object to that channel's context, which writes back the time stamp,
 * measured value and value. Those three fields are therefore filled only when events pass through
 * a context in file order. Records without bytes stand for drop-outs or blank records built from a
 * time stamp. Channel and Ticks are cached after their first decode, while Index is cached only
 * when it is set explicitly.
 */
using System;

namespace BriteNo
{
    /// <summary>
    /// Container for event value and additional info
    /// </summary>
    public class DataFileDetailedDataEventValue
    {
        
        #region Fields

        private byte[] _Bytes;

        /// <summary>
        /// Null until it is decoded from the bytes or assigned through the setter.
        /// </summary>
        private Nullable<DataFileDetailedDataEventChannel> _Channel;
        /// <summary>
        /// Int32.MinValue marks "not yet decoded". ChannelDataContextPulse reads this field
        /// directly, not through the property.
        /// </summary>
        internal int _Ticks = Int32.MinValue;
        internal DateTime _TimeStamp;
        private Nullable<int> _Index;
        internal double _MeasuredValue; 
        internal double _Value; 

        #endregion


        #region Properties

        /// <summary>
        /// Event value bytes from DLD file
        /// </summary>
        public byte[] Bytes { get { return this._Bytes; } }

        /// <summary>
        /// Channel identifier
        /// </summary>
        public DataFileDetailedDataEventChannel Channel
        {
            get
            {
                if (!this._Channel.HasValue)
                {
                    // Blank and drop-out records have no bytes, so their channel must be assigned
                    // through the setter or this getter throws.
                    if (_Bytes == null)
                    {
                        throw new Exception(DataFileDetailed.rsUnexpectedChannelValue);
                    }
                    byte _FirstByte = _Bytes[0];
                    // For first bytes 0xC0 and above, the channel is in bits 3-5 of byte 0 (0xCD
                    // gives 1). For 0x20-0xBF it is in bits 1-3, and for 0x1C-0x1F in the top
                    // three bits of byte 1. Anything below 0x1C throws.
                    if (_FirstByte >= 0xC0)
                    {
                        _Channel = (DataFileDetailedDataEventChannel)((_FirstByte >> 3) & 7);
                    }
                    else if (_FirstByte >= 0x20)
                    {
                        _Channel = (DataFileDetailedDataEventChannel)((_FirstByte >> 1) & 7);
                    }
                    else if (_FirstByte >= 0x1C)
                    {
                        _Channel = (DataFileDetailedDataEventChannel)((_Bytes[1] >> 5) & 7);
                    }
                    else
                    {
                        throw new Exception(DataFileDetailed.rsFileCorrupted + " - " + DataFileDetailed.rsUnexpectedChannelValue);
                    }
                }
                return _Channel.Value;
            }
            set { this._Channel = value; }
        }

        /// <summary>
        /// Channel as number (0; 1; 2; 3)
        /// </summary>
        public int ChannelNo { get { return (int)this.Channel % 4; } }

        /// <summary>
        /// Channel mode - Pulse or Analog
        /// </summary>
        public DataFileDetailedChannelMode ChannelMode
        {
            // Channel values 0-3 give mode 1 and 4-7 give mode 2. ChannelNo takes the channel
            // modulo 4, so channel 5 maps to context slot 1.
            get { return (DataFileDetailedChannelMode)((int)this.Channel / 4 + 1); }
        }

        /// <summary>
        /// The sampling rate unit. For Log pro loggers = 20ms * 256 = 5.12 s.
        /// </summary>
        public int Ticks
        {
            get
            {
                // Decodes only once. With no bytes the sentinel stays, and int.MinValue is
                // returned.
                if (_Ticks == int.MinValue && _Bytes != null)
                {
                    byte _FirstByte = _Bytes[0];

                    // Each layout keeps the tick count at a different position. For example, 0xC1
                    // followed by 0x10 gives (1 << 8) + 0x10 = 272. A result of 0 (0x60-0x6F and
                    // unlisted formats) makes the channel contexts restart from the absolute date
                    // time instead of accumulating.
                    if (_FirstByte >= 0xC0)
                        _Ticks = ((_FirstByte & 3) << 8) + _Bytes[1];
                    else if (_FirstByte >= 0xB0)
                        _Ticks = (_Bytes[1] << 8) + _Bytes[2];
                    else if (_FirstByte >= 0xA0)
                        _Ticks = (_Bytes[1] << 16) + (_Bytes[2] << 8) + _Bytes[3];

                    else if (_FirstByte >= 0x90)
                        _Ticks = _Bytes[2];
                    else if (_FirstByte >= 0x80)
                        _Ticks = (_Bytes[2] << 8) + _Bytes[3];
                    else if (_FirstByte >= 0x70)
                        _Ticks = (_Bytes[2] << 16) + (_Bytes[3] << 8) + _Bytes[4];

                    else if (_FirstByte >= 0x60)
                        _Ticks = 0;

                    else if (_FirstByte >= 0x50)
                        _Ticks = _Bytes[1] & 0x0F;
                    else if (_FirstByte >= 0x40)
                        _Ticks = ((_Bytes[1] & 0x0F) << 8) + _Bytes[2];

                    else if (_FirstByte >= 0x30)
                        _Ticks = _Bytes[2] & 0x0F;
                    else if (_FirstByte >= 0x20)
                        _Ticks = ((_Bytes[2] & 0x0F) << 8) + _Bytes[3];
                    else if (_FirstByte == 0x1F)
                        _Ticks = (_Bytes[3] << 8) + _Bytes[4];
                    else if (_FirstByte == 0x1E)
                        _Ticks = (_Bytes[3] << 16) + (_Bytes[4] << 8) + _Bytes[5];

                    else if (_FirstByte == 0x1D)
                        _Ticks = _Bytes[3] & 0x0F;

                    else if (_FirstByte == 0x1C)
                        _Ticks = _Bytes[5] & 0x0F;

                    else
                        _Ticks = 0;
                }
                return _Ticks;
            }
        }

        /// <summary>
        /// Date and time of value measurement
        /// </summary>
        public DateTime TimeStamp { get { return this._TimeStamp; } }

        /// <summary>
        /// Value index (value sign and value itself)
        /// </summary>
        public int Index
        {
            get
            {
                // Only a value assigned through the setter is cached. The decoded value is
                // recomputed on every read.
                if (_Index.HasValue)
                {
                    return _Index.Value;
                }
                if (_Bytes == null)
                {
                    return 0;
                }
                int _Result;
                byte _FirstByte = this._Bytes[0];
                // From 0xA0 upward the record carries only a direction, so the index is +1 or -1.
                if (_FirstByte >= 0xC0)
                {
                    if ((_FirstByte & 4) == 0)
                    {
                        return 1;
                    }
                    return -1;
                }
                else if (_FirstByte >= 0xA0)
                {
                    if ((_FirstByte & 1) == 0)
                    {
                        return 1;
                    }
                    return -1;
                }
                else if (_FirstByte >= 0x70)
                {
                    // For 0x70-0x9F the magnitude is byte 1 and the sign is bit 0 of byte 0.
                    _Result = _Bytes[1];
                    if ((_FirstByte & 1) != 0)
                    {
                        _Result = -_Result;
                    }
                    return _Result;
                }
                else if (_FirstByte >= 0x60)
                {
                    // For 0x60-0x6F the magnitude is four big-endian bytes.
                    _Result = (_Bytes[1] << 24) + (_Bytes[2] << 16) + (_Bytes[3] << 8) + _Bytes[4];
                    if ((_FirstByte & 1) != 0)
                    {
                        _Result = -_Result;
                    }
                    return _Result;
                }
                else if (_FirstByte >= 0x40)
                {
                    // For 0x40-0x5F the magnitude is the high nibble of byte 1.
                    _Result = _Bytes[1] >> 4;
                    if ((_FirstByte & 1) != 0)
                    {
                        _Result = -_Result;
                    }
                    return _Result;
                }
                else if (_FirstByte >= 0x20)
                {
                    // Example: 0x21, 0x12, 0x34 gives (0x12 << 4) + (0x34 >> 4) = 0x123 = 291. It
                    // is negated to -291 because bit 0 of the first byte is set.
                    _Result = (_Bytes[1] << 4) + (_Bytes[2] >> 4);
                    if ((_FirstByte & 1) != 0)
                    {
                        _Result = -_Result;
                    }
                    return _Result;
                }
                else if (_FirstByte >= 0x1E)
                {
                    // From 0x1E downward, the sign moves to bit 0x10 of byte 1 and the magnitude
                    // starts in that byte's low nibble.
                    _Result = ((_Bytes[1] & 0x0F) << 8) + _Bytes[2];
                    if ((_Bytes[1] & 0x10) != 0)
                    {
                        _Result = -_Result;
                    }
                    return _Result;
                }
                else if (_FirstByte == 0x1D)
                {
                    _Result = ((_Bytes[1] & 0x0F) << 12)
                        + (_Bytes[2] << 4)
                        + (_Bytes[3] >> 4);
                    if ((_Bytes[1] & 0x10) != 0)
                    {
                        _Result = -_Result;
                    }
                    return _Result;
                }
                else if (_FirstByte == 0x1C)
                {
                    _Result = ((_Bytes[1] & 0x0F) << 28)
                        + (_Bytes[2] << 20)
                        + (_Bytes[3] << 12)
                        + (_Bytes[4] << 4)
                        + (_Bytes[5] >> 4);
                    if ((_Bytes[1] & 0x10) != 0)
                    {
                        _Result = -_Result;
                    }
                    return _Result;
                }
                // First bytes below 0x1C carry no index.
                return 0;
            }
            set { this._Index = value; }
        }

        /// <summary>
        /// Value sign. +1, -1 or 0
        /// </summary>
        public int Sign
        {
            get
            {
                if (_Bytes == null)
                {
                    return 0;
                }
                byte _FirstByte = _Bytes[0];
                // Uses the same sign bits as Index. It also covers 0x10-0x1B through bit 0x10 of
                // byte 1, which Index decodes as 0.
                if (_FirstByte >= 0xC0)
                {
                    if ((_FirstByte & 4) == 0)
                    {
                        return 1;
                    }
                    return -1;
                }
                else if (_FirstByte >= 0x20)
                {
                    if ((_FirstByte & 1) == 0)
                    {
                        return 1;
                    }
                    return -1;
                }
                else if (_FirstByte >= 0x10)
                {
                    if ((_Bytes[1] & 0x10) == 0)
                    {
                        return 1;
                    }
                    return -1;
                }
                return 0;
            }
        }

        /// <summary>
        /// Measured value
        /// </summary>
        public double MeasuredValue { get { return this._MeasuredValue; } }
        
        /// <summary>
        /// Value (used in average calculations)
        /// </summary>
        public double Value { get { return this._Value; } }

        public bool IsDataDropOut
        {
            // True for records built only from a time stamp.
            get { return _Bytes == null; }
        }

        #endregion


        #region Constructors

        internal DataFileDetailedDataEventValue(byte[] aBytes, LoggerDataContext aContext)
        {
            _Bytes = aBytes;
            // ChannelNo decodes the channel from the bytes, so this throws for a first byte below
            // 0x1C. A null slot leaves the derived fields at their defaults.
            ChannelDataContext channelContext = aContext.ChannelContext[this.ChannelNo];
            if (channelContext != null)
            {
                // This changes the context's running totals, so building events out of file order
                // alters every later time stamp and value.
                channelContext.UpdateValue(this);
            }
        }

        internal DataFileDetailedDataEventValue(byte[] aBytes)
        {
            // No context is involved, so time stamp, measured value and value keep their defaults.
            _Bytes = aBytes;
        }

        /// <summary>
        /// Used in blanc record generation
        /// </summary>
        /// <param name="aTimeStamp"></param>
        internal DataFileDetailedDataEventValue(DateTime aTimeStamp)
        {
            _TimeStamp = aTimeStamp;
            // NaN marks missing values. _Bytes stays null, so IsDataDropOut is true and Channel
            // throws unless it is assigned.
            _Value = double.NaN;
            _MeasuredValue = double.NaN;
        }

        /// <summary>
        /// Used in blanc record generation
        /// </summary>
        /// <param name="aTimeStamp"></param>
        /// <param name="aMeasuredValue"></param>
        /// <param name="aValue"></param>
        internal DataFileDetailedDataEventValue(DateTime aTimeStamp, double aMeasuredValue, double aValue)
        {
            _TimeStamp = aTimeStamp;
            _Value = aValue;
            _MeasuredValue = aMeasuredValue;
        }

        #endregion
        

        #region ToString

        public override string ToString()
        {
            if (this == null)
            {
                return "";
            }

            // Channel, Ticks and Index are decoded here, so ToString throws on the same bad first
            // bytes as the Channel getter.
            string _Result = DataFileDetailed.rsChannel + ": " + Channel.ToString() + "  " + DataFileDetailed.rsTicks + ": " + Ticks.ToString().PadLeft(6)
                + "  " + DataFileDetailed.rsIndex + ": " + Index.ToString().PadLeft(7) + "  LastValueTimeStamp: " + _TimeStamp.ToString("dd/MM/yyyy  HH:mm:ss.fff").PadRight(23)
                + "  Value: " + this.Value.ToString("0.0000").PadLeft(10);
            // Only pulse channels carry a running measured total separate from the rate in Value.
            if (ChannelMode == DataFileDetailedChannelMode.Pulse)
            {
                _Result += "  Meas. Value: " + this._MeasuredValue.ToString("0.0000").PadLeft(10);
            }
            return _Result;
        }

        #endregion

    }
}
