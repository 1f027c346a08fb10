/*
 * Builds the k read command for one channel, with the channel number written in decimal.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandReadChannelComment : CDLCommand {

		public CDLCommandReadChannelComment(int aChannel) {

			_Data = new ByteBuffer("**k" + aChannel + '\r');
		}
	}
}
