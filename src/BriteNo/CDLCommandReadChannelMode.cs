/*
 * Builds a read command with the fixed g1 prefix followed by the channel index.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandReadChannelMode : CDLCommand {

		public CDLCommandReadChannelMode(int aChannelIndex) {

			_Data = new ByteBuffer("**g1" + aChannelIndex + '\r');
		}
	}
}
