/*
 * Builds the N read command for one channel, with the channel number in decimal.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandReadChannelPulseCounter : CDLCommand {

		public CDLCommandReadChannelPulseCounter(int aChannel) {

			_Data = new ByteBuffer("**N" + aChannel + '\r');
		}
	}
}
