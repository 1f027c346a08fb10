using System;
using SelmeVia;

namespace BriteNo
{
    public class CDLAnswerMeasuringInterval : CDLAnswerChannel
    {
        #region Konstruktor
        internal CDLAnswerMeasuringInterval(ByteBuffer aData)
            : base(aData, 1)
        {
        }

        #endregion

        #region Properties
        /// <summary>
        /// Messintervall
        /// </summary>
        public TimeSpan MeasuringInterval
        {
            get
            {
                int _value = GetInt(2, 3);
                // Reply layout: channel digit at 1, three-digit value at 2 to 4, unit letter at 5.
                // Only M, H and S are accepted; any other letter throws.
                switch (this.Data[5])
                {
                    case 'M':
                        return new TimeSpan(0,0,0,0,_value*60*100);
                    case 'H':
                        return new TimeSpan(0, 0, 0, 0, _value * 3600 * 100);
                    case 'S':
                        return new TimeSpan(0, 0, 0, 0, _value * 100);
                    default:
                        throw new Exception(InvalidLoggerResponse);
                }
            }
        }
        #endregion
    }

    #region CDLAnswerPulsePredivider
    public class CDLAnswerPulsePredivider : CDLAnswerChannel
    {
        internal CDLAnswerPulsePredivider(ByteBuffer aData) : 
            base(aData,1)
        {
        }

        public int Predivider
        {
            get 
            {
                // Four-character value right after the channel digit at 1.
                return GetInt(2, 4);
            }
        }
    }
    #endregion

    #region CDLAnswerAlarmSetting
    /// <summary>
    /// Antwort des Loggers auf CDLQuestionAlarmSetting
    /// </summary>
    public class CDLAnswerAlarmSetting : CDLAnswer
    {
        #region Konstruktor
        internal CDLAnswerAlarmSetting(ByteBuffer aData)
            : base(aData)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Angefragter Wert
        /// </summary>
        public AlarmSettingRequest Request
        {
            get
            {
                // The request digit sits at offset 1. The enum cast does no range check, so an
                // unknown digit gives an undefined AlarmSettingRequest value, not an exception.
                return (AlarmSettingRequest)(this.Data[1] - _AsciiCharZero);
            }
        }
        #endregion
    }

    /// <summary>
    /// Antwort des Loggers auf CDLQuestionAlarmSettingChannel
    /// </summary>
    public class CDLAnswerAlarmSettingChannel : CDLAnswerAlarmSetting
    {
        #region Konstruktor
        internal CDLAnswerAlarmSettingChannel(ByteBuffer aData)
            : base(aData)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Nummernformat des Kanals im Logger
        /// </summary>
        public string ChannelNumberMode
        {
            get
            {
                return CDLAnswerChannel._NumberModeTable[this.ChannelNO];
            }
        }

        /// <summary>
        /// Index Kanal im Logger
        /// </summary>
        public int ChannelNO
        {
            get
            {
                // Offset 1 holds the request digit, so the channel digit is at 2 and channel
                // fields start at 3.
                return GetInt(2, 1);
            }
        }
        #endregion
    }

    /// <summary>
    /// Alarm SMS
    /// </summary>
    public class CDLAnswerAlarmSMS : CDLAnswerAlarmSetting
    {
        #region Konstruktor
        internal CDLAnswerAlarmSMS(ByteBuffer aData)
            : base(aData)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// SMS
        /// </summary>
        public string SMS
        {
            get
            {
                // Fixed 64-character field from offset 2. The reply must be at least 66 characters
                // long or Substring throws; Trim removes the padding.
                return this.Data.Substring(2, 64).Trim();
            }
        }                       
        #endregion
 
    }

    /// <summary>
    /// Statusbits der Kanäle für Alarme abfragen und einstellen
    /// hex Wert (00 bis FF), jedes Bit ist ein Kanal; 1 = Alarmsetting für den Kanal ist eingeschaltet
    /// </summary>
    public class CDLAnswerAlarmChannelMask : CDLAnswerAlarmSetting
    {
        #region Konstruktor
        internal CDLAnswerAlarmChannelMask(ByteBuffer aData)
            : base(aData)
        {
            // Two hex digits, 00 to FF, so the byte cast in Mask loses nothing. Bit n is channel
            // n; for example, "05" enables channels 0 and 2.
            _Status = this.GetHexInt(2, 2);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Alarm aktiv?
        /// </summary>
        /// <param name="aChannel">Index Kanal im Logger</param>
        /// <returns>true, alarm aktiv</returns>
        public bool IsEnabled(int aChannel)
        {
            return ((_Status & (1 << aChannel)) != 0);
        }

        /// <summary>
        /// Maske aller Alarme im Logger
        /// </summary>
        public byte Mask 
        {
            get
            {
                return (byte)_Status;
            }
        }
        #endregion        

        #region private fields
        private int _Status;
        #endregion
    }

    /// <summary>
    /// Four consecutive hex fields after the channel digit: Min 3 to 10, Max 11 to 18, Time 19 to
    /// 26, Count 27 to 30.
    /// </summary>
    public class CDLAnswerAlarmCriteria : CDLAnswerAlarmSettingChannel
    {
        #region Konstruktor
        internal CDLAnswerAlarmCriteria(ByteBuffer aData)
            : base(aData)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Kriterium min
        /// </summary>
        public int Min
        {
            get
            {
                return GetHexInt(3, 8);
            }
        }

        /// <summary>
        /// Kriterium max
        /// </summary>
        public int Max
        {
            get
            {
                return GetHexInt(11, 8);
            }
        }

        /// <summary>
        /// Kriterium Zeit
        /// </summary>
        public int Time
        {
            get
            {
                return GetHexInt(19, 8);
            }
        }

        /// <summary>
        /// Kriterium Anzahl
        /// </summary>
        public int Count
        {
            get
            {
                return GetHexInt(27, 4);
            }
        }
        #endregion
    }

    /// <summary>
    /// Inhalt des Alarmcounters
    /// </summary>
    public class CDLAnswerAlarmCounter : CDLAnswerAlarmSettingChannel
    {
        #region Konstruktor
        internal CDLAnswerAlarmCounter(ByteBuffer aData)
            : base(aData)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Zählerwert
        /// </summary>
        public int Value
        {
            get
            {
                // Four hex digits, unlike the eight read by CDLAnswerAlarmTimeCounter at the same
                // offset.
                return GetHexInt(3, 4);
            }
        }
        #endregion
    }
    #endregion

    #region CDLAnswerAlarmStatus
    /// <summary>
    /// Antwort des Loggers auf CDLQuestionAlarmStatus
    /// Alarmstatus eines Kanals
    /// hex Wert (00 bis 7F), jedes Bit ist ein Kanal; 1 = Alarm für diesen Kanal ist aktiv
    /// </summary>
    public class CDLAnswerAlarmStatus : CDLAnswerAlarmSetting
    {
        #region Konstruktor
        internal CDLAnswerAlarmStatus(ByteBuffer aData)
            : base(aData)
        {
            _Status = this.GetHexInt(2, 2);            
        }
        #endregion

        #region Properties
        /// <summary>
        /// Alarm aktiv?
        /// </summary>
        /// <param name="aChannel">Index Kanal im Logger</param>
        /// <returns>true, alarm aktiv</returns>
        public bool IsActive(int aChannel)
        {
            // Same bit rule as the channel mask: bit n is channel n. For example, status "41"
            // marks channels 0 and 6 active.
            return ((_Status & (1 << aChannel)) != 0);
        }

        /// <summary>
        /// Alarmstatus
        /// </summary>
        public ChannelMask Status 
        {
            get
            {
                return (ChannelMask)(byte)_Status;
            }
        }
        #endregion        

        #region private fields
        private int _Status;
        #endregion
    }
    #endregion

    #region CDLAnswerAlarmType
    /// <summary>
    /// Antwort des Loggers auf CDLQuestionAlarmType
    /// Alarmtyp eines Kanales
    /// </summary>
    public class CDLAnswerAlarmType : CDLAnswerAlarmSetting
    {
        #region Konstruktor
        internal CDLAnswerAlarmType(ByteBuffer aData)
            : base(aData)
        {
            // Any two-digit value is accepted and cast to AlarmType without checking that it names
            // a defined member.
            _Type = (byte)GetHexInt(2, 2);
        }
        #endregion

        #region Properties
        public AlarmType AlarmType
        {
            get
            {
                return (AlarmType) _Type;
            }
        }
        #endregion

        #region private fields
        private byte _Type;
        #endregion

    }
    #endregion

    #region CDLAnswerAlarmTimeCounter
    /// <summary>
    /// Einstellungen der Grenzwerte, Zeiten und Zähler der Alarme
    /// Zeitzähler
    /// </summary>
    public class CDLAnswerAlarmTimeCounter : CDLAnswerAlarmSettingChannel
    {
        #region Konstruktor
        internal CDLAnswerAlarmTimeCounter(ByteBuffer aData)
            : base(aData)
        {
        }
        #endregion

        #region Properties
                /// <summary>
        /// Zählerwert
        /// </summary>
        public int Value
        {
            get
            {
                return GetHexInt(3, 8);
            }
        }
        #endregion
    }
    #endregion
}
