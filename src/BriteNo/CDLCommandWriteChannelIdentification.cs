/*
 * Builds the J write command: the channel number, then the value padded with spaces or cut to
 * eight characters.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandWriteChannelIdentification : CDLCommand {

		public CDLCommandWriteChannelIdentification(int aChannel, string aValue) {

			_Data = new ByteBuffer("**J" + aChannel + aValue.PadRight(8).Substring(0, 8) + '\r');
		}
	}
}
