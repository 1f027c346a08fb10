using System;
using SelmeVia;

namespace BriteNo
{
    #region CDLAnswerDateAndTime

    /// <summary>
    /// There are two reply shapes. With 'D' at offset 0, the timestamp starts at 1 and there is no
    /// request digit; otherwise a request digit sits at 1 and the timestamp starts at 2. Request
    /// and DateTime must keep using the same test.
    /// </summary>
    public class CDLAnswerDateAndTime : CDLAnswer
    {
        #region Konstruktor
        internal CDLAnswerDateAndTime(ByteBuffer aData)
            :base(aData)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Aktiver Wert
        /// </summary>
        public LoggerDateAndTimeRequest Request
        {
            get
            {
                switch (this.Data[0])
                {
                    case 'D':
                        return LoggerDateAndTimeRequest.LoggerDateAndTime;
                    default:
                        // No range check on the cast; an unexpected digit gives an undefined enum
                        // value.
                        return (LoggerDateAndTimeRequest)(this.Data[1] - _AsciiCharZero);
                }
            }
        }

        /// <summary>
        /// Der Wert
        /// </summary>
        public DateTime DateTime 
        {
            get
            {
                return GetDateTime(this.Data[0] == 'D' ? 1 : 2);
            }
        }
        #endregion
    }
    #endregion

    #region CDLAnswerMemoryUsage
    /// <summary>
    /// Antwort des Loggers auf CDLQuestionMemoryUsage
    /// Speicherbelegung in Prozent
    /// </summary>
    public class CDLAnswerMemoryUsage : CDLAnswer
    {
        #region Konstruktor
        internal CDLAnswerMemoryUsage(ByteBuffer aData) :
            base(aData)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Wert
        /// </summary>
        public int Value
        {
            get
            {                
                return GetHexInt(1, 2);
            }
        }

        /// <summary>
        /// wert in Prozent
        /// </summary>
        public decimal Percentage
        {
            get
            {
                // Two hex digits count in half-percent steps. For example, "C8" = 200 gives 100
                // and "FF" gives 127.5, while Value returns the raw count.
                return ((decimal)GetHexInt(1, 2)) / 2;
            }
        }
        #endregion

    }
    #endregion

    #region CDLAnswerChannelStatus
    /// <summary>
    /// Antwort des Loggers auf CDLQuestionChannelStatus
    /// Kanal Status
    /// hex Wert (00 bis FF), jedes Bit ist ein Kanal; 1 = Kanal ist ein
    /// </summary>
    public class CDLAnswerChannelStatus : CDLAnswer
    {
        #region Konstruktor
        internal CDLAnswerChannelStatus(ByteBuffer aData)
            : base(aData)
        {
            
            // Two hex digits fit a byte exactly; bit 0 is the first channel.
            _Status = (byte)GetHexInt(1, 2);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Kanalstatus
        /// 1=Kanal eingeschaltet
        /// 0=Kanal ausgeschaltet
        /// Pro Bit ein Kanal Bit 0= Kanal 1 bis Bit 7 entspricht Kanal 8
        /// </summary>
        public ChannelMask Status 
        {
            get
            {
                return (ChannelMask)_Status;
            }
        }

        /// <summary>
        /// Status eines Kanals
        /// </summary>
        /// <param name="aChannel">Kanalnummer 0...7</param>
        /// <returns>true: Kanal ist eingeschaltet</returns>
        public bool IsEnabled(int aChannel)
        {
            // aChannel is 0 to 7. Values 8 to 31 always return false, because the byte has no bits
            // there.
            return ((_Status & (1 << aChannel)) != 0);
        }

        public int EnabledChannelCount
        {
            get
            {
                // Counts set bits one nibble at a time; each table entry is the bit count of its
                // index. For example, 0xB5 has low nibble 5 (2 bits) and high nibble B (3 bits),
                // so 5 channels are on.
                return _EnabledChannelCountTable[_Status & 0xF] + _EnabledChannelCountTable[_Status >> 4];
            }
        }
        #endregion

        #region private fields
        private byte _Status;
        // Tabelle zum Berechnen der Anzahl der aktiven Channels
        private static int[] _EnabledChannelCountTable = new int[] 
            {0,1,1,2,1,2,2,3,1,2,2,3,2,3,3,4};
        #endregion
    }
    #endregion

    #region CDLAnswerLoggerActivity
    /// <summary>
    /// Antwort des Loggers auf CDLQuestionLoggerActivity
    /// Aktivität Messung des Loggers
    /// </summary>
    public class CDLAnswerLoggerActivity : CDLAnswer
    {
        #region Konstruktor
        internal CDLAnswerLoggerActivity(ByteBuffer aData) :
            base(aData)
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Wert abgefragt mit //FUR=1
        /// </summary>
        public bool Active
        {
            get
            {
                // Only the digit 1 at offset 2 counts as active; every other value reads as
                // inactive.
                return this.GetInt(2, 1) == 1;
            }
        }

        #endregion
    }
    #endregion

    #region CDLAnswerChannelMode
    /// <summary>
    /// Antwort des Loggers auf CDLQuestionChannelMode
    /// Betriebsart eines Kanals
    /// </summary>
    public class CDLAnswerChannelMode : CDLAnswer
    {
        #region Konstruktor
        internal CDLAnswerChannelMode(ByteBuffer aData) :
            base(aData)
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Kanalindex im Logger
        /// </summary>
        public int ChannelIndex
        {
            get
            {
                return GetInt(2, 1);
            }
        }

        /// <summary>
        /// Der eingestellte Kanalmodus
        /// </summary>
        public char ChannelMode
        {
            get
            {
                // The mode character at offset 3 is passed on unparsed.
                return this.Data[3];
            }
        }
        #endregion
    }
    #endregion

    #region CDLAnswerLoggerIdentification
    /// <summary>
    /// Antwort des Loggers auf CDLQuestionLoggerIdentification
    /// Identifikation des Loggers (Area, Site, Logger)
    /// </summary>
    public class CDLAnswerLoggerIdentification : CDLAnswer
    {
        #region Konstruktor
        internal CDLAnswerLoggerIdentification (ByteBuffer aData) :
            base(aData)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Area
        /// </summary>
        public string Area
        {
            get
            {
                // Three fixed 8-character fields at 1, 9 and 17, padded with spaces. The reply
                // needs at least 25 characters.
                return this.Data.Substring(1, 8).Trim();
            }
        }

        /// <summary>
        /// Site (Ort)
        /// </summary>
        public string Site
        {
            get
            {                
                return this.Data.Substring(9, 8).Trim();
            }
        }

        /// <summary>
        /// Logger
        /// </summary>
        public string Logger
        {
            get
            {
                return this.Data.Substring(17, 8).Trim();
            }
        }
        #endregion
    }
    #endregion

    #region CDLAnswerLoggerInformation
    /// <summary>
    /// Antwort des Loggers auf CDLQuestionLoggerInformation
    /// </summary>
    public class CDLAnswerLoggerInformation : CDLAnswer
    {
        #region Konstruktor
        internal CDLAnswerLoggerInformation(ByteBuffer aData) :
            base(aData)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// angefragte Information
        /// </summary>
        public LoggerInformationRequest Request
        {
            get
            {
                return (LoggerInformationRequest)GetInt(1, 1);
            }
        }

        /// <summary>
        /// Information
        /// </summary>
        public string Value 
        {
            get
            {
                // Everything after the request digit is the value; Trim also strips a trailing
                // carriage return or line feed.
                return this.Data.Substring(2).Trim();
            }
        }
        #endregion
    }
    #endregion

    #region CDLAnswerChannelIdentification
    /// <summary>
    /// Antwort des Loggers auf CDLQuestionChannelIdentification
    /// </summary>
    public class CDLAnswerChannelIdentification : CDLAnswerChannel
    {
        #region Konstruktor
        internal CDLAnswerChannelIdentification(ByteBuffer aData) :
            base(aData, 1)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// ChannelID
        /// </summary>
        public string ChannelName
        {
            get
            {
                // Eight-character channel name right after the channel digit.
                return this.Data.Substring(2, 8).Trim();
            }
        }

        #endregion
    }
    #endregion

    #region CDLAnswerEnableIdentification
    /// <summary>
    /// Antwort des Logger auf CDLQuestionEnableIdentification
    /// </summary>
    public class CDLAnswerEnableIdentification : CDLAnswer
    {
        #region Konstruktor
        internal CDLAnswerEnableIdentification(ByteBuffer aData)
            : base(aData)
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Der eingestellte Wert
        /// </summary>
        public string LoggerID
        {
            get
            {
                // The ID runs from offset 1 up to the first carriage return, or to the end of the
                // reply if there is none.
                int _Length = Data.IndexOf('\r');
                if (_Length < 0)
                    _Length = _Data.Length;
                return _Data.Substring(1, _Length - 1).Trim();
            }
        }
        #endregion
    }
    #endregion

    #region CDLAnswerLoggerComment
    /// <summary>
    /// Antwort des Loggers auf CDLQuestionLoggerComment
    /// </summary>
    public class CDLAnswerLoggerComment : CDLAnswer
    {
        #region Konstruktor
        internal CDLAnswerLoggerComment(ByteBuffer aData) :
            base(aData)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Kommentar
        /// </summary>
        public string Comment 
        {
            get
            {
                  // Fixed 32-character field; shorter replies make Substring throw.
                  return this.Data.Substring(1, 32).Trim();
            }
        }
        #endregion
    }
    #endregion

    #region CDLAnswerChannelComment
    /// <summary>
    /// Antwort des Loggers auf CDLQuestionChannelComment
    /// </summary>
    public class CDLAnswerChannelComment : CDLAnswerChannel
    {
        #region Konstruktor
        internal CDLAnswerChannelComment(ByteBuffer aData)
            : base(aData, 1)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Kommentar
        /// </summary>
        public string Comment
        {
            get
            {
                // 16-character comment right after the channel digit.
                return this.Data.Substring(2,16).Trim();
            }
        }
        #endregion
    }
    #endregion
        
    #region CDLAnswerDeleteLoggerData
    /// <summary>
    /// Antwort des Loggers auf CDLQuestionDeleteLoggerData
    /// </summary>
    public class CDLAnswerDeleteLoggerData : CDLAnswer
    {
        #region Konstruktor
        internal CDLAnswerDeleteLoggerData(ByteBuffer aData) :
            base(aData)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// angefragtes Kommando
        /// </summary>
        public DeleteLoggerDataRequest Request
        {
            get
            {
                // 'L' at offset 0 marks the delete-all reply, which has no request digit to read.
                if (this.Data[0] == 'L')
                    return DeleteLoggerDataRequest.All;
                else
                    return (DeleteLoggerDataRequest)GetInt(1, 1);
            }
        }
        #endregion
    }
    #endregion

    #region CDLAnswerMeasuringPeriod
    public class CDLAnswerMeasuringPeriod : CDLAnswer
    {
        #region Konstruktor
        internal CDLAnswerMeasuringPeriod(ByteBuffer aData) :
            base(aData)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Messstart
        /// </summary>
        public DateTime MeasureStart
        {
            get
            {
                // Two 8-character dates back to back: start from 1, end from 9.
                return GetDate(1);
            }
        }

        /// <summary>
        /// Messende
        /// </summary>
        public DateTime MeasureEnd
        {
            get
            {
                return GetDate(9);
            }
        }
        #endregion

    }
    #endregion

    #region CDLAnswerChannelMemos
    /// <summary>
    /// Antwort des Loggers auf CDLQuestionChannelMemos
    /// </summary>
    public class CDLAnswerChannelMemos : CDLAnswerChannel
    {
        #region Konstruktor
        internal CDLAnswerChannelMemos(ByteBuffer aData)
            : base(aData, 1)
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Blocknummer
        /// </summary>
        public int BlockNO
        {
            get
            {
                // The block digit at 2 comes before the 50-character text starting at 3.
                return GetInt(2,1);
            }
        }

        /// <summary>
        /// Text
        /// </summary>
        public string Text
        {
            get
            {
                return this.Data.Substring(3,50).Trim();
            }
        }

        #endregion
    }
    #endregion
    #region CDLAnswerChannelPulseCounter
    /// <summary>
    /// Antwort des Loggers auf CDLQuestionChannelPulseCounte
    /// </summary>
    public class CDLAnswerChannelPulseCounter : CDLAnswerChannel
    {
        #region Konstruktor
        internal CDLAnswerChannelPulseCounter(ByteBuffer aData)
            : base(aData, 1)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Zählerstand
        /// </summary>
        public int Value 
        {
            get
            {
                return GetHexIntSigned(2);
            }
        }
        #endregion
    }
    
    #endregion

    #region CDLAnswerChannelMeasuringParameters
    #region CDLAnswerChannelMeasuringParametersDigital
    /// <summary>
    /// Antwort des Loggers auf CDLQuestionChannelMeasuringParameters
    /// Zeigt die Einstellung des Pulswertes im eingebauten Pulszähler an
    /// </summary>
    public class CDLAnswerChannelMeasuringParametersDigital : CDLAnswerChannel
    {
        #region Konstruktor
        internal CDLAnswerChannelMeasuringParametersDigital(ByteBuffer aData)
            : base(aData, 1)
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Pulswert
        /// </summary>
        public double PulseValue
        {
            get
            {
                // Shares the analog layout: unit at 10 to 14 and the second numeric field at 15.
                // Offsets 2 to 9 are not read for digital channels.
                return GetDouble(15, 8);
            }
        }

        /// <summary>
        /// Die Einheit für digitale Kanäle
        /// </summary>
        public string MeasuringUnit
        {
            get
            {
                return this.Data.Substring(10, 5).Trim();
            }
        }
        #endregion
    }
    #endregion
    #region CDLAnswerChannelMeasuringParametersAnalog
    /// <summary>
    /// Antwort des Loggers auf CDLQuestionChannelMeasuringParameters
    /// Zeigt Skalenwerte und Einheit eines analogen Kanals an
    /// </summary>
    public class CDLAnswerChannelMeasuringParametersAnalog : CDLAnswerChannel
    {
        #region Konstruktor
        internal CDLAnswerChannelMeasuringParametersAnalog(ByteBuffer aData)
            : base(aData, 1)
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Die Einheit für analoge Kanäle
        /// </summary>
        public string MeasuringUnit
        {
            get
            {
                return this.Data.Substring(10, 5).Trim();
            }
        }

        /// <summary>
        /// Unterer Skalenwert
        /// </summary>
        public double LowerScale
        {
            get
            {
                // Lower scale at 2 to 9, unit at 10 to 14, upper scale at 15 to 22.
                return GetDouble(2,8);
            }
        }

        /// <summary>
        /// Oberer Skalenwert
        /// </summary>
        public double UpperScale
        {
            get
            {
                return GetDouble(15, 8);
            }
        }


        #endregion
    }

    #endregion
    #endregion

    #region CDLAnswerChannelMeasuringInformation
    #region CDLAnswerChannelMeasuringInformationScale
    /// <summary>
    /// Antwort des Loggers auf CDLQuestionChannelMeasuringInformation
    /// Umrechnung Skalen
    /// </summary>
    public class CDLAnswerChannelMeasuringInformationScale : CDLAnswerChannel
    {
        #region Konstruktor
        /// <summary>
        /// In the measuring-information replies the channel digit is at offset 2, one later than in
        /// other channel replies, so their fields start at 3.
        /// </summary>
        internal CDLAnswerChannelMeasuringInformationScale(ByteBuffer aData)
            : base(aData, 2)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Nullpunkt (0) als Hex-Wert (im Messwertebereich von -7FFFFFFF bis 7FFFFFFF)
        /// </summary>
        public int ZeroScale
        {
            get
            {
                // Eight hex digits each: zero point at 3 to 10, full scale at 11 to 18.
                return GetHexInt(3, 8);
            }
        }

        /// <summary>
        /// Endwert als Hex-Wert (im Messwertbereich von -7FFFFFFF bis 7FFFFFFF)
        /// </summary>
        public int FullScale
        {
            get
            {
                return GetHexInt(11, 8);
            }
        }
        #endregion
    }

    #endregion
    #region CDLAnswerChannelMeasuringInformationDisplay
    /// <summary>
    /// Antwort des Loggers auf CDLQuestionChannelMeasuringInformation
    /// Umrechnung Skalen
    /// </summary>
    public class CDLAnswerChannelMeasuringInformationDisplay : CDLAnswerChannel
    {
        #region Konstruktor
        internal CDLAnswerChannelMeasuringInformationDisplay(ByteBuffer aData)
            : base(aData, 2)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Anzeigeeinheit
        /// </summary>
        public string DisplayUnit
        {
            get
            {
                // An error reply has no unit or factor, so null and 0 are returned instead of
                // parsing.
                if (this.IsError)
                    return null;
                else
                    return this.Data.Substring(3, 5).Trim();
            }
        }

        /// <summary>
        /// Anzeigefaktor
        /// </summary>
        public double DisplayFactor
        {
            get
            {
                if (this.IsError)
                    return 0;
                else
                    return this.GetDouble(8, 8);
            }
        }
        #endregion
    }

    #endregion
    #region CDLAnswerChannelMeasuringInformationConsumption
    /// <summary>
    /// Antwort des Loggers auf CDLQuestionChannelMeasuringInformation
    /// Umrechnung Skalen
    /// </summary>
    public class CDLAnswerChannelMeasuringInformationConsumption : CDLAnswerChannel
    {
        #region Konstruktor
        internal CDLAnswerChannelMeasuringInformationConsumption(ByteBuffer aData)
            : base(aData, 2)
        {
        }
        #endregion

        #region Properties
                /// <summary>
        /// Verbrauchseinheit
        /// </summary>
        public string ConsumptionUnit
        {
            get
            {
                // Unit at 3 to 7; the factor is read from 11.
                return this.Data.Substring(3, 5).Trim();
            }
        }
       
        public double ConsumptionFactor
        {
            get
            {
                return GetDouble(11, 8);
            }
        }
        #endregion
    }
    #endregion

    #endregion

    #region CDLAnswerDailyMeasuringPeriod

    public class CDLAnswerDailyMeasuringPeriod : CDLAnswer
    {
        #region Construktor
        internal CDLAnswerDailyMeasuringPeriod(ByteBuffer aData) :
            base(aData)
        {
        }
        #endregion

        #region Properties

        public int StartingTime
        {
            get
            {
                // Two 2-digit fields: start at 1 and 2, end at 3 and 4.
                return GetInt(1, 2);
            }
        }

        public int EndingTime
        {
            get
            {
                return GetInt(3, 2);
            }
        }
        #endregion

    }
    #endregion

    #region CDLAnswerStoragePeriod

    /// <summary>
    /// Antwort des LOggers auf CDLQuestionStoragePeriod
    /// </summary>
    public class CDLAnswerStoragePeriod : CDLAnswer
    {
        internal CDLAnswerStoragePeriod(ByteBuffer aData) :
            base(aData)
        {
        }

        #region public members
        /// <summary>
        /// Angefragter Wert
        /// </summary>
        public StoragePeriodRequest Request
        {
            get
            {
                // Request digit at 1, then two hex digits giving 0 to 255.
                return (StoragePeriodRequest)(this.Data[1] - _AsciiCharZero);
            }
        }

        /// <summary>
        /// Wert
        /// </summary>
        public int Value
        {
            get
            {
                return GetHexInt(2, 2);
            }
        }
        #endregion
    }
    #endregion

    #region CDLAnswerMinActMaxValues
    /// <summary>
    /// aktueller Wert, Mindestwert und Maximalwert
    /// </summary>
    public class CDLAnswerMinActMaxValues : CDLAnswerChannel
    {
        #region Konstruktor
        /// <summary>
        /// Fixed layout after the channel digit: min 2 to 9, its timestamp from 10, max 24 to 31,
        /// its timestamp from 32, current value 46 to 53, unit 54 to 58. The offsets leave 14
        /// characters per timestamp, and the reply needs at least 59 characters.
        /// </summary>
        internal CDLAnswerMinActMaxValues(ByteBuffer aData) :
            base(aData, 1)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Mindestwert
        /// </summary>
        public int MinValue
        {
            get
            {
                return GetHexInt(2, 8);
            }
        }

        public DateTime MinTimeStamp
        {
            get
            {
                return GetDateTime(10);
            }
        }

        /// <summary>
        /// Maximalwert
        /// </summary>
        public int MaxValue
        {
            get
            {
                return GetHexInt(24, 8);
            }
        }

        public DateTime MaxTimeStamp
        {
            get
            {
                return GetDateTime(32);
            }
        }

        /// <summary>
        /// aktueller Wert
        /// </summary>
        public int ActValue
        {
            get
            {
                return GetHexInt(46, 8);
            }
        }


        /// <summary>
        /// Die Einheit
        /// </summary>
        public string MeasuringUnit
        {
            get
            {
                return this.Data.Substring(54, 5).Trim();
            }
        }



        #endregion
    }
    #endregion
}
