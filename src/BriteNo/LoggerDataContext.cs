/*
 * Holds the per-channel running state that turns data events into time-stamped values.
 * LoggerDataContext keeps four slots, filled from the file's channel headers with a pulse or
 * analog context, and its setters pass values on to every non-null slot. Each event value calls
 * UpdateValue on its slot. A zero-tick event restarts from the absolute date time, and any other
 * event advances the time stamp and accumulates the measurement. Events must therefore arrive in
 * order, with AbsoluteDay and AbsoluteTime set before the events they anchor.
 */
using System;

namespace BriteNo
{
    #region Context

    public class LoggerDataContext
    {
        /// <summary>
        /// Indexed by channel number 0-3. Slots stay null for modes other than pulse and analog,
        /// and the parameterless constructor leaves all four null.
        /// </summary>
        internal ChannelDataContext[] _ChannelContext = new ChannelDataContext[4];

        public ChannelDataContext[] ChannelContext
        {
            get { return this._ChannelContext; }
        }

        public LoggerDataContext()
        {
        }

        public LoggerDataContext(DataFileDetailed aDataFile, bool aUseChannelDisplayFactor)
        {
            try
            {
                // Expects ChannelHeader to have at least four entries.
                for (int i = 0; i < 4; i++)
                {
                    switch (aDataFile.ChannelHeader[i].ChannelMode)
                    {
                        case DataFileDetailedChannelMode.Pulse:
                            _ChannelContext[i] = new ChannelDataContextPulse((DataFileDetailedChannelHeaderPulse)aDataFile.ChannelHeader[i], aUseChannelDisplayFactor);
                            break;
                        case DataFileDetailedChannelMode.Analog:
                            _ChannelContext[i] = new ChannelDataContextAnalog((DataFileDetailedChannelHeaderAnalog)aDataFile.ChannelHeader[i], aUseChannelDisplayFactor);
                            break;
                    }
                }
            }
            catch (Exception _Exception)
            {
                // Any failure is rethrown with the file path appended to the message.
                throw DataFileDetailed.ReCreateException(_Exception, "\r\n" + DataFileDetailed.rsFileName + ": " + aDataFile.Path);
            }
        }

        public DateTime AbsoluteDay
        {
            // Sets the whole value, date and time. Set AbsoluteTime afterwards, because that
            // setter keeps only the date of the current value.
            set
            {
                for (int _Channel = 0; _Channel < 4; _Channel++)
                {
                    if (_ChannelContext[_Channel] != null)
                    {
                        _ChannelContext[_Channel].AbsoluteDay = value;
                    }
                }
            }
        }

        public TimeSpan AbsoluteTime
        {
            set
            {
                for (int _Channel = 0; _Channel < 4; _Channel++)
                {
                    if (_ChannelContext[_Channel] != null)
                    {
                        _ChannelContext[_Channel].AbsoluteTime = value;
                    }
                }
            }
        }

        public void Reset()
        {
            for (int _Channel = 0; _Channel < 4; _Channel++)
            {
                if (_ChannelContext[_Channel] != null)
                {
                    _ChannelContext[_Channel].Reset();
                }
            }
        }

        public DateTime ValueTime
        {
            set
            {
                for (int _Channel = 0; _Channel < 4; _Channel++)
                {
                    // Only pulse contexts carry _ValueTime, so analog slots are skipped.
                    if ((_ChannelContext[_Channel] as ChannelDataContextPulse) != null)
                    {
                        ((ChannelDataContextPulse)_ChannelContext[_Channel])._ValueTime = value;
                    }
                }
            }
        }
    }

    #endregion

    #region Channel Data

    #region ChannelDataContext

    public abstract class ChannelDataContext
    {
        #region Fields

        internal double _SamplingRate;

        internal double _Factor;

        internal double _DisplayFactor;
        
        internal DateTime _TimeStamp;
        
        internal double _MeasurementValue;

        internal int _PrevOnLineValue;

        internal DateTime _AbsoluteDateTime;

        #endregion

        #region Properties

        internal DateTime AbsoluteDay
        {
            set { _AbsoluteDateTime = value; }
        }

        internal TimeSpan AbsoluteTime
        {
            // Replaces the time of day: a stored day at 00:00 plus 06:30 gives 06:30 on that day.
            // Any earlier time of day is dropped.
            set { _AbsoluteDateTime = _AbsoluteDateTime.Date + value; }
        }

        #endregion

        #region Methods

        internal abstract void UpdateValue(DataFileDetailedDataEventValue aEventValue);

        public abstract double GetStatisticalValue(int aIndex);

        #endregion

        #region Constructors

        public ChannelDataContext()
        {
        }

        #endregion

        internal virtual void Reset()
        {
            // Only the running measurement is cleared. The time stamp and absolute date time are
            // kept.
            _MeasurementValue = 0;
        }
    }

    #endregion

    #region ChannelDataContextPulse

    public class ChannelDataContextPulse : ChannelDataContext
    {

        #region Fields

        private DateTime _PrevTimeStamp;

        private double _PrevValue;
        internal int _PulseCounter;
        internal DateTime _ValueTime;
        internal bool _CheckPulse;

        #endregion

        #region Constructors

        public ChannelDataContextPulse()
        {
        }

        #endregion

        internal override void Reset()
        {
            base.Reset();
            // Because of MinValue, the first rate after Reset divides by a span of many centuries,
            // giving a value near zero.
            _PrevTimeStamp = DateTime.MinValue;
            _PrevValue = 0;
        }

        public ChannelDataContextPulse(DataFileDetailedChannelHeaderPulse aHeader, bool aUseChannelDisplayFactor)
        {
            // Milliseconds per tick for pulse channels.
            _SamplingRate = 20;
            // Quantity counted per pulse.
            _Factor = aHeader.PulseValue * aHeader.PreDivider;
            _DisplayFactor = aUseChannelDisplayFactor ? aHeader.DisplayFactor : 1.0;
        }

        internal override void UpdateValue(DataFileDetailedDataEventValue aEventValue)
        {
            // Reading the property fills _Ticks, so the direct field read below sees the decoded
            // count.
            if (aEventValue.Ticks == 0)
            {
                _TimeStamp = _AbsoluteDateTime;
                _MeasurementValue = aEventValue.Index * _Factor;
            }
            else
            {
                // Example: with factor 0.5, 50 ticks and index 4, the time stamp advances 1000 ms
                // and the measurement rises by 2. With display factor 1 the value is 2 per second.
                _TimeStamp = _TimeStamp.AddMilliseconds(aEventValue._Ticks * _SamplingRate);
                _MeasurementValue += aEventValue.Index * _Factor;
                // Rounding the running sum to 10 decimal places stops repeated additions from
                // leaving floating-point residue in the low digits.
                _MeasurementValue = Math.Round(_MeasurementValue, 10);
            }
            aEventValue._TimeStamp = _TimeStamp;
            aEventValue._MeasuredValue = _MeasurementValue;
            double _DeltaTimeStamp = (_TimeStamp - _PrevTimeStamp).TotalSeconds;
            // Two events with the same time stamp give 0 instead of a division by zero.
            if (_DeltaTimeStamp == 0)
            {
                aEventValue._Value = 0;
            }
            else
            {
                aEventValue._Value = (_MeasurementValue - _PrevValue) / _DeltaTimeStamp / _DisplayFactor;
            }
            _PrevTimeStamp = _TimeStamp;
            _PrevValue = _MeasurementValue;
        }

        public override double GetStatisticalValue(int aIndex)
        {
            if (aIndex == 0)
            {
                return 0.0;
            }
            // Example: factor 1, display factor 1 and index 10 give 50 / 10 = 5.
            return (50 * _Factor) / _DisplayFactor / aIndex;
        }
    }

    #endregion

    #region ChannelDataContextAnalog

    public class ChannelDataContextAnalog : ChannelDataContext
    {
        #region Fields

        internal double _Shift;

        internal double _MemoryThreshold;

        #endregion

        #region Constructors

        public ChannelDataContextAnalog()
        {
        }

        public ChannelDataContextAnalog(DataFileDetailedChannelHeaderAnalog aHeader, bool aUseChannelDisplayFactor)
        {
            // Header rate times 1000 gives milliseconds per tick. A rate of 0 falls back to 1000.
            _SamplingRate = aHeader.SamplingRate * 1000;
            if (_SamplingRate == 0)
            {
                _SamplingRate = 1000;
            }
            // Linear scaling: upper 100, lower 0, full 1000 and zero 0 give 0.1 per count, so an
            // absolute index of 500 reads 50.
            _Factor = (aHeader.UpperScale - aHeader.LowerScale) / (aHeader.FullScale - aHeader.ZeroScale);
            _Shift = aHeader.LowerScale;
            _DisplayFactor = aUseChannelDisplayFactor ? aHeader.DisplayFactor : 1.0;
            _MemoryThreshold = aHeader.MemoryThreshold;
        }

        #endregion

        internal override void UpdateValue(DataFileDetailedDataEventValue aEventValue)
        {
            if (aEventValue.Ticks == 0)
            {
                _TimeStamp = _AbsoluteDateTime;
                _MeasurementValue = aEventValue.Index * _Factor + _Shift;
            }
            else
            {
                _TimeStamp = _TimeStamp.AddMilliseconds(aEventValue.Ticks * _SamplingRate);
                // A relative event adds the scaled index plus the memory threshold in the
                // direction given by Sign.
                _MeasurementValue += (aEventValue.Index * _Factor + aEventValue.Sign * _MemoryThreshold);
            }
            aEventValue._TimeStamp = _TimeStamp;
            aEventValue._MeasuredValue = _MeasurementValue;
            // Unlike the pulse context, the value here is the level itself divided by the display
            // factor, not a rate.
            aEventValue._Value = _MeasurementValue / _DisplayFactor;
        }

        public override double GetStatisticalValue(int aIndex)
        {
            if (aIndex == 0)
            {
                return 0.0;
            }
            // Uses the same scaling as an absolute reading, but index 0 returns 0 rather than the
            // shift.
            return aIndex * _Factor + _Shift;
        }
    }

    #endregion

    #endregion
}
