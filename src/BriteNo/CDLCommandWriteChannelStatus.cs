/*
 * Builds the G write command; the mask's ToString supplies two hex digits.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandWriteChannelStatus : CDLCommand {

		public CDLCommandWriteChannelStatus(ChannelMask aValue) {

			_Data = new ByteBuffer("**G" + aValue + '\r');
		}

	}
}
