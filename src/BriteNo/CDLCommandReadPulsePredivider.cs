/*
 * Builds an A command for one channel, with the channel number in decimal.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandReadPulsePredivider : CDLCommand {

		public CDLCommandReadPulsePredivider(int aChannel) {

			_Data = new ByteBuffer("**A" + aChannel + '\r');
		}

	}
}
