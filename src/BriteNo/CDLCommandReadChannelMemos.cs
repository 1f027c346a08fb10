/*
 * Builds the m read command by joining channel and block number with no separator, so channel 2
 * and block 3 give **m23.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandReadChannelMemos : CDLCommand {

		public CDLCommandReadChannelMemos(int aChannel, int aBlockNO) {

			_Data = new ByteBuffer("**m" + aChannel + aBlockNO + '\r');
		}
	}
}
