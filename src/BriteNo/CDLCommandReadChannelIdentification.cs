/*
 * Builds the J read command for one channel, with the channel number written in decimal.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandReadChannelIdentification : CDLCommand {

		public CDLCommandReadChannelIdentification(int aChannel) {

			_Data = new ByteBuffer("**J" + aChannel + '\r');
		}
	}
}
