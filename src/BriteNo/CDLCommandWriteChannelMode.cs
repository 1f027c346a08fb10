/*
 * Builds the g1 write command: the channel index followed by the single mode character.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandWriteChannelMode : CDLCommand {

		public CDLCommandWriteChannelMode(int aChannelIndex, char aMode) {

			_Data = new ByteBuffer("**g1" + aChannelIndex + aMode + '\r');
		}
	}
}
