/*
 * Builds the O read command for one channel, with the channel number written in decimal.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandReadChannelMeasuringParameters : CDLCommand {

		public CDLCommandReadChannelMeasuringParameters(int aChannel) {

			_Data = new ByteBuffer("**O" + aChannel + '\r');
		}
	}
}
