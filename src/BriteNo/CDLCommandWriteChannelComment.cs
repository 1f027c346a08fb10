/*
 * Builds the k write command: the channel number, then the comment padded with spaces or cut to 16
 * characters.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandWriteChannelComment : CDLCommand {

		public CDLCommandWriteChannelComment(int aChannel, string aValue) {

			_Data = new ByteBuffer("**k" + aChannel + aValue.PadRight(16).Substring(0, 16) + '\r');
		}
	}
}
