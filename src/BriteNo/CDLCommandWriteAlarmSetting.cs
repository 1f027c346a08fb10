/*
 * Builds alarm-setting write commands on the a prefix. The request kind picks the payload layout,
 * and each constructor throws ArgumentException for kinds it does not handle.
 */
using System;
using SelmeVia;

namespace BriteNo {
	public class CDLCommandWriteAlarmSetting : CDLCommand {

		public CDLCommandWriteAlarmSetting(AlarmSettingRequest aRequest, object aValue) {

			byte vValue;
			switch (aRequest) {
				case AlarmSettingRequest.FallingAlarmSMS:
				case AlarmSettingRequest.RisingAlarmSMS:
					// The value must be a string; the SMS text is padded with spaces or cut to
					// exactly 64 characters.
					string vText = ((String)aValue).PadRight(64).Substring(0, 64);
					_Data = new ByteBuffer("**a" + (int)aRequest + vText + '\r');
					break;
				case AlarmSettingRequest.ChannelAlarmMask:
				case AlarmSettingRequest.AlarmStatus:
					if (aValue is byte) {
						vValue = (byte)aValue;
					}
					else {
						// Any value that is not a boxed byte is unboxed as ChannelMask, which
						// throws InvalidCastException for other types, then converted implicitly
						// to byte.
						vValue = (ChannelMask)aValue;
					}
					_Data = new ByteBuffer("**a" + (int)aRequest + vValue.ToString("X2") + '\r');
					break;
				case AlarmSettingRequest.AlarmType:
					_Data = new ByteBuffer("**a" + (int)aRequest + ((int)((AlarmType)aValue)).ToString("X2") + '\r');
					break;
				default:
					throw new ArgumentException("Invalid command parameters");
			}
		}

		public CDLCommandWriteAlarmSetting(AlarmSettingRequest aRequest, int aChannel, int aValue) {

			switch (aRequest) {
				case AlarmSettingRequest.ChannelAlarmCounter:
					// Uses the fixed prefixes a4 and a7; the counter is written as four hex
					// digits, the time counter as eight.
					_Data = new ByteBuffer("**a4" + aChannel + aValue.ToString("X4") + '\r');
					break;
				case AlarmSettingRequest.ChannelAlarmTimeCounter:
					_Data = new ByteBuffer("**a7" + aChannel + aValue.ToString("X8") + '\r');
					break;
				default:
					throw new ArgumentException("Invalid command parameters");
			}
		}

		public CDLCommandWriteAlarmSetting(AlarmSettingRequest aRequest, int aChannel, int aMin, int aMax, int aTime, int aCount) {

			if (aRequest == AlarmSettingRequest.ChannelAlarmCriteria) {
				// The channel comes first, then min, max and time as eight hex digits each and
				// count as four. A negative int appears in two's complement, so -1 becomes
				// FFFFFFFF.
				_Data = new ByteBuffer("**a3" + aChannel + aMin.ToString("X8") + aMax.ToString("X8") + aTime.ToString("X8") + aCount.ToString("X4") + '\r');
			}
			else {
				throw new ArgumentException("Invalid command parameters");
			}
		}

	}
}
