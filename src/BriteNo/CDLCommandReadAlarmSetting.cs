/*
 * Builds alarm-setting read commands as the a prefix followed by the request's enum number. The
 * two constructors accept disjoint sets of request kinds and throw ArgumentException for any other
 * kind.
 */
using System;
using SelmeVia;

namespace BriteNo {
	public class CDLCommandReadAlarmSetting : CDLCommand {

		/// <summary>
		/// Kept so code holding the command can tell which setting it asked for.
		/// </summary>
		private AlarmSettingRequest _Request;

		public AlarmSettingRequest Request {
			get { return _Request; }
		}

		public CDLCommandReadAlarmSetting(AlarmSettingRequest aRequest) {

			_Request = aRequest;
			switch (aRequest) {
				case AlarmSettingRequest.FallingAlarmSMS:
				case AlarmSettingRequest.RisingAlarmSMS:
				case AlarmSettingRequest.ChannelAlarmMask:
				case AlarmSettingRequest.AlarmStatus:
				case AlarmSettingRequest.AlarmType:
					_Data = new ByteBuffer("**a" + (int)aRequest + '\r');
					break;
				default:
					throw new ArgumentException("Invalid command parameters");
			}
		}

		/// <summary>
		/// For channel-specific requests, the channel digits follow the request number directly,
		/// with no separator.
		/// </summary>
		public CDLCommandReadAlarmSetting(AlarmSettingRequest aRequest, int aChannel) {

			_Request = aRequest;
			switch (aRequest) {
				case AlarmSettingRequest.ChannelAlarmCriteria:
				case AlarmSettingRequest.ChannelAlarmCounter:
				case AlarmSettingRequest.ChannelAlarmTimeCounter:
					_Data = new ByteBuffer("**a" + (int)aRequest + aChannel + '\r');
					break;
				default:
					throw new ArgumentException("Invalid command parameters");
			}
		}
	}
}
