/*
 * Builds the o read command: the request's enum number comes first, then the channel number, both
 * in decimal.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandReadChannelMeasuringInformation : CDLCommand {

		public CDLCommandReadChannelMeasuringInformation(int aChannel, ChannelMeasuringInformationRequest aRequest) {

			_Data = new ByteBuffer("**o" + (int)aRequest + aChannel + '\r');
		}
	}
}
