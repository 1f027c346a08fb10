/*
 * Builds the m write command: channel, block number, then the text padded with spaces or cut to 50
 * characters.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandWriteChannelMemos : CDLCommand {

		public CDLCommandWriteChannelMemos(int aChannel, int aBlockNO, string aValue) {

			_Data = new ByteBuffer("**m" + aChannel + aBlockNO + aValue.PadRight(50).Substring(0, 50) + '\r');
		}
	}
}
