using System;
using System.Text;
using System.Globalization;
using SelmeVia;
using System.Resources;

namespace BriteNo
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	public class CDLAnswer
	{
		protected const char _AsciiCharZero = '0';

		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal CDLAnswer ()
		{
		}

		/// <summary>
		///   Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					// The ResourceManager is created on first use and reused after that.
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BriteNo.CDLAnswer", typeof(CDLAnswer).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		/// <summary>
		///   Overrides the current thread's CurrentUICulture property for all
		///   resource lookups using this strongly typed resource class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}

		/// <summary>
		///   Looks up a localized string similar to Invalid data response.
		/// </summary>
		internal static string InvalidLoggerResponse {
			get {
				// A null resourceCulture makes the lookup use the thread's current UI culture.
				return ResourceManager.GetString("InvalidLoggerResponse", resourceCulture);
			}
		}

		private SelmeVia.ByteBuffer _ByteBuffer;

		internal string _Data;
		internal byte[] _Bytes;

		/// <summary>
		/// Returns the answer in a string format.
		/// </summary>
		public string Data
		{
			get
			{
				// The text is decoded once with the command encoding, then cached for later calls
				// and for every parser below.
				if ( _Data == null )
				{
					_Data = CDLCommand.Encoding.GetString ( (byte[])_ByteBuffer );
				}

				return _Data;
			}
		}

		/// <summary>
		/// Returns the answer in a byte format.
		/// </summary>
		public byte[] Bytes
		{
			get
			{
				if ( _Bytes == null )
				{
					// The array is converted once and cached, so every call returns the same array
					// instance.
					_Bytes = (byte[])_ByteBuffer;
				}

				return _Bytes;
			}
		}

		public static CDLAnswer Create ( SelmeVia.ByteBuffer aData )
		{
			// The first byte picks the answer type and the second byte often picks a subtype. A
			// reply that matches no case, or breaks out of the switch, is reported as invalid
			// after the switch.
			switch( (char)aData[0] )
			{
				case 'A':
					// answer to CDLChannelMeasuringIntervalRequest
					switch( (char)aData[1] )
					{
						case '0':
							// answer to CDLPulseCounterRequest
						case '1':
							// answer to CDLPulseCounterRequest
						case '2':
							// answer to CDLPulseCounterRequest
						case '3':
							// answer to CDLPulseCounterRequest
							return new CDLAnswerPulsePredivider ( aData );

						default:
							return new CDLAnswerMeasuringInterval ( aData );
					}

				case 'a':
                    // answer to CDLAlarmSettingRequest
                    switch ((AlarmSettingRequest)(aData[1] - '0'))
					{
                        case AlarmSettingRequest.FallingAlarmSMS:
                            // answer to CDLFallingAlarmSMSRequest
                        case AlarmSettingRequest.RisingAlarmSMS:
                            // answer to CDLRisingAlarmSMSRequest
                            return new CDLAnswerAlarmSMS(aData);

                        case AlarmSettingRequest.ChannelAlarmMask:
                            // answer to CDLChannelAlarmMaskRequest
                            return new CDLAnswerAlarmChannelMask(aData);

                        case AlarmSettingRequest.ChannelAlarmCriteria:
                            // answer to CDLChannelAlarmCriteriaRequest
                            return new CDLAnswerAlarmCriteria(aData);

                        case AlarmSettingRequest.ChannelAlarmCounter:
                            // answer to CDLChannelAlarmCounterRequest
                            return new CDLAnswerAlarmCounter(aData);

                        case AlarmSettingRequest.AlarmStatus:
                            // answer to CDLAlarmStatusRequest
                            return new CDLAnswerAlarmStatus(aData);

                        case AlarmSettingRequest.AlarmType:
                            // answer to CDLAlarmTypeRequest
                            return new CDLAnswerAlarmType(aData);

                        case AlarmSettingRequest.ChannelAlarmTimeCounter:
                            // answer to CDLChannelAlarmTimeCounterRequest
                            return new CDLAnswerAlarmTimeCounter(aData);
					}

					// Leaving here rather than returning sends an unknown alarm subtype to the
					// invalid-answer report.
					break;

				case 'D':
					// answer to CDLDateTimeRequest
					// answer to CDLDateTimeAbortRequest
					// answer to CDLLoggerModuleModifiedRequest
				case 'd':
					// Command 'Delete Storage'
					return new CDLAnswerDateAndTime ( aData );

				case 'F':
					// answer to CDLMemoryUsageRequest
					return new CDLAnswerMemoryUsage ( aData );

				case 'G':
					// answer to CDLChannelStatusRequest
					return new CDLAnswerChannelStatus ( aData );

				// Only '0' and '1' are known here. Any other second byte is reported as invalid.
				case 'g':
					// answer to CDLLoggerActivityRequest
					if( aData[1] == (byte)'0' )
						return new CDLAnswerLoggerActivity ( aData );

					// answer to CDLChannelModeRequest
					if( aData[1] == (byte)'1' )
						return new CDLAnswerChannelMode ( aData );

					break;

				case 'I':
					// answer to CDLLoggerIdentificationRequest
					return new CDLAnswerLoggerIdentification ( aData );

				case 'i':
					// answer to CDLLoggerInformationEnglishRequest
					// answer to CDLLoggerInformationGermanRequest
					// answer to CDLLoggerInformationFrenchRequest
					return new CDLAnswerLoggerInformation ( aData );

				case 'J':
					// answer to CDLChannelIdentificationRequest
					return new CDLAnswerChannelIdentification ( aData );

				case 'j':
					// answer to CDLDisableIdentificationRequest
					return new CDLAnswerEnableIdentification ( aData );

				case 'K':
					// answer to CDLLoggerCommentRequest
					return new CDLAnswerLoggerComment ( aData );

				case 'k':
					// answer to CDLChannelCommentRequest
					return new CDLAnswerChannelComment ( aData );

				case 'L':
				case 'l':
					// answer to CDLDeleteLoggerDataInclMemosRequest
					// answer to CDLDeleteLoggerDataExclMemosRequest
					return new CDLAnswerDeleteLoggerData ( aData );

				case 'M':
					// answer to CDLMeasuringPeriodRequest
					return new CDLAnswerMeasuringPeriod ( aData );

				case 'm':
					// answer to CDLChannelMemosRequest
					return new CDLAnswerChannelMemos ( aData );

				case 'N':
					// answer to CDLChannelPulseCounterRequest
					return new CDLAnswerChannelPulseCounter ( aData );

				case 'O':
					switch( (char)aData[1] )
					{
						case '0':
							// answer to CDLChannelMeasuringParametersInternalRequest
						case '1':
							// answer to CDLChannelMeasuringParametersExternalRequest
						case '2':
							// answer to CDLChannelMeasuringParametersInternalCompakt3000Request
						case '3':
							// answer to CDLChannelMeasuringParametersExternalCompakt3000Request
							return new CDLAnswerChannelMeasuringParametersDigital ( aData );
						
						default:
							// answer to CDLChannelMeasuringParametersInternalSensoRequest
							// answer to CDLChannelMeasuringParametersExternalSensoRequest
							return new CDLAnswerChannelMeasuringParametersAnalog ( aData );
					}

				case 'o':
                    // Unlike the alarm switch, every unknown subtype here is still decoded, as a
                    // consumption answer.
                    switch ((ChannelMeasuringInformationRequest)(aData[1] - '0'))
					{
                        case ChannelMeasuringInformationRequest.ZeroFullScale:
                            // answer to CDLChannelMeasuringInformationScalingRequest
                            return new CDLAnswerChannelMeasuringInformationScale(aData);

                        case ChannelMeasuringInformationRequest.DisplayUnitFactor:
                            // answer to CDLChannelMeasuringInformationCompact3000DisplayRequest
                            return new CDLAnswerChannelMeasuringInformationDisplay(aData);

                        case ChannelMeasuringInformationRequest.ConsumptionUnitFactor:
                            // answer to CDLChannelMeasuringInformationCompact3000ConsumptionRequest
                            return new CDLAnswerChannelMeasuringInformationConsumption(aData);

						default:
							// unknown command => assume that it is a consumption request
							return new CDLAnswerChannelMeasuringInformationConsumption ( aData );
					}

				case 'P':
					// answer to CDLDailyMeasuringPeriodRequest
					return new CDLAnswerDailyMeasuringPeriod ( aData );

				case 'p':
					// answer to CDLChangeHistoryStoragePeriodRequest
					return new CDLAnswerStoragePeriod ( aData );

				case 'Q':
					// answer to CDLDeleteMaxMinCurActValuesRequest
					if( aData.Count == 4 )
						return new CDLAnswerDeleteMinMax ( aData );

					// answer to CDLMinActMaxValuesRequest
					return new CDLAnswerMinActMaxValues ( aData );

				case 'R':
					// answer to CDLDetailedDataRequest
					return new CDLAnswerDetailedData ( aData );

				case 'r':
					// answer to CDLStatisticalDataRequest
					return new CDLAnswerStatisticalData ( aData );

				case 'S':
					// answer to CDLLoggerStatusBytesRequest
				case 's':
					// answer to CDLChannelStatusBytesRequest
					return new CDLAnswerStatusBytes ( aData );

				case 'T':
					// answer to CDLLanguageTextsRequest
					return new CDLAnswerLanguageTexts ( aData );

				case 'W':
					// The single-channel actual value is recognised by its exact length of 11
					// bytes. Every other 'W' reply is read as the all-channels answer.
					if( aData.Count == 11 )
						// answer to CDLChannelActualValueRequest
						return new CDLAnswerChannelActualMeasuringValue ( aData );

					// answer to CDLActualValuesRequest
					return new CDLAnswerLoggerActualMeasuringValues ( aData );

				case 'X':
					// answer to CDLMemoryThresholdRequest
					return new CDLAnswerMemoryThreshold ( aData );

				case 'x':
					// This compares the raw byte with the character code, so subtypes '0' to '3'
					// are contact bouncing and every higher byte is damping.
					if( aData[1] < '4' )
						// answer to CDLContactBouncingRequest
						return new CDLAnswerContactBouncing ( aData );

					// answer to CDLDampingRequest
					return new CDLAnswerDamping ( aData );

				case 'Y':
					// answer to CDLPasswordsRequest
					return new CDLAnswerPasswords ( aData );
			}

			// invalid or unknown answer
			string invalidAnswer = "";

			// Builds a readable copy of the rejected reply for the error text. Bytes from 32 up
			// are kept as characters, a carriage return ends the copy, and other control bytes
			// become escapes: a line feed (10) becomes "\x0A".
			foreach( byte _byte in aData )
			{
				// control characters are written as hex escapes
				if( _byte >= (byte)32 )
					invalidAnswer += (char)_byte;
				else
				{
					// no more characters after a carriage return
					if( _byte == (byte)'\r' ) break;

					invalidAnswer += "\\x" + _byte.ToString ( "X2" );
				}
			}

			// A plain Exception carries the localized message followed by the escaped reply in
			// parentheses.
			throw new System.Exception(CDLAnswer.InvalidLoggerResponse + " (" + invalidAnswer + ")");
		}

		protected CDLAnswer ( SelmeVia.ByteBuffer aData )
		{
			_ByteBuffer = aData;
		}

		/// <summary>
		/// Returns true if the logger answered with an error.
		/// </summary>
		public bool IsError
		{
			get
			{
				// Any occurrence of "Error!" anywhere in the reply counts, and the match is
				// case-sensitive.
				return Data.IndexOf( "Error!") >= 0;
			}
		}

		/// <summary>
		/// Extracts hexdata from the result string.
		/// </summary>
		/// <param name="aOffset">Offset in the string.</param>
		/// <param name="aSize">Number of characters.</param>
		/// <exception cref="System.Exception">Throws an exception if the string is not a valid hex data.</exception>
		protected int GetHexInt(int aOffset, int aSize)
		{
            int result;
            // AllowHexSpecifier expects bare hex digits with no "0x" and no sign. Eight digits
            // above 7FFFFFFF parse as negative two's-complement values, so "FFFFFFFF" gives -1.
            if (!int.TryParse(Data.Substring(aOffset, aSize), System.Globalization.NumberStyles.AllowHexSpecifier, null, out result))
                throw new System.Exception(CDLAnswer.InvalidLoggerResponse);

			return result;
		}

		/// <summary>
		/// Extracts signed hexdata from the result string.
		/// </summary>
		/// <param name="aOffset">Offset in the string.</param>
		/// <exception cref="System.Exception">Throws an exception if the string is not a valid hex data.</exception>
		protected int GetHexIntSigned(int aOffset)
		{
			// Always reads exactly eight hex characters starting at aOffset.
			int result = GetHexInt(aOffset, 8);
			if (result < 0)
				return -(result & 0x7FFFFFFF);

			return result;
		}

		/// <summary>
		/// Extracts int data from the result string.
		/// </summary>
		/// <param name="aOffset">Offset in the string.</param>
		/// <param name="aSize">Number of characters.</param>
		/// <exception cref="System.Exception">Throws an exception if the string is not a valid integer.</exception>
		protected int GetInt ( int aOffset, int aSize )
		{
			int result;
			// This uses the current culture and default integer style, so surrounding whitespace
			// and a leading sign are accepted.
			if( !int.TryParse ( Data.Substring ( aOffset, aSize ), out result ) )
				throw new System.Exception(CDLAnswer.InvalidLoggerResponse);

			return result;
		}

		/// <summary>
		/// Extracts float data from the result string.
		/// </summary>
		/// <param name="aOffset">Offset in the string.</param>
		/// <param name="aSize">Number of characters.</param>
		/// <exception cref="System.Exception">Throws an exception if the string is not a valid double.</exception>
		protected double GetDouble ( int aOffset, int aSize )
		{
			double result;
			var doubleString = Data.Substring(aOffset, aSize);
			// The invariant culture fixes '.' as the decimal point whatever the PC's regional
			// settings. NumberStyles.Any also accepts thousands separators, currency symbols and
			// parentheses.
			if (!double.TryParse(doubleString, NumberStyles.Any, CultureInfo.InvariantCulture, out result))
			{
				// work around bug which prepends a second '.' after an exponent
				var exponentDot = doubleString.IndexOf('E');
				if (exponentDot < 0)
					exponentDot = doubleString.IndexOf('e');
				if (exponentDot >= 0)
				{
					// A dot is searched for only after the exponent letter, so the mantissa's own
					// decimal point is not affected.
					var dot = doubleString.IndexOf('.', exponentDot);
					if (dot >= 0)
					{
						try
						{
							// Everything from that dot onwards is dropped: "1.5E+02.0" becomes
							// "1.5E+02", which gives 150.
							doubleString = doubleString.Substring(0, dot);
							return double.Parse(doubleString, CultureInfo.InvariantCulture);
						}
						catch { }
					}
				}
				
				throw new System.Exception(CDLAnswer.InvalidLoggerResponse);
			}

			return result;
		}

		protected DateTime GetDateTime ( int aOffset )
		{
            DateTime datetime;
            try
            {
                // Expects 14 digits in the form yyyyMMddHHmmss starting at aOffset, with
                // milliseconds always 0.
                datetime = new DateTime(int.Parse(Data.Substring(aOffset + 0, 4)), // year (e.g. 1992)
                                                 int.Parse(Data.Substring(aOffset + 4, 2)), // month (1-12)
                                                 int.Parse(Data.Substring(aOffset + 6, 2)), // day (1-31)
                                                 int.Parse(Data.Substring(aOffset + 8, 2)), // hour (0-23)
                                                 int.Parse(Data.Substring(aOffset + 10, 2)), // minute (0-59)
                                                 int.Parse(Data.Substring(aOffset + 12, 2)), // second (0-59)
                                                 0 ); // millisecond (0-999)
            }
            catch
            {
                // A bad or short timestamp gives DateTime.MinValue instead of an exception, so
                // callers must check for that value.
                datetime = DateTime.MinValue;
            }

			return datetime;
		}

		protected DateTime GetDate ( int aOffset )
		{
			try
			{
				// Expects 8 digits in the form yyyyMMdd.
				return new DateTime ( int.Parse(Data.Substring ( aOffset + 0, 4 )), // year (e.g. 1992)
                                      int.Parse(Data.Substring ( aOffset + 4, 2 )), // month (1-12)
                                      int.Parse(Data.Substring ( aOffset + 6, 2 )) ); // day (1-31)
			}
			catch
			{
				// Unlike GetDateTime, a bad date here throws the invalid-response exception.
				throw new System.Exception( CDLAnswer.InvalidLoggerResponse);
			}
		}
	}
}
