/*
 * Builds the A read command for one channel, with the channel number in decimal.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandReadMeasuringInterval : CDLCommand {

		public CDLCommandReadMeasuringInterval(int aChannel) {

			_Data = new ByteBuffer("**A" + aChannel + "\r");
		}

	}
}
