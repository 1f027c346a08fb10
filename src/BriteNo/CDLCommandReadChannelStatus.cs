/*
 * Builds the fixed G read command, which takes no arguments.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandReadChannelStatus : CDLCommand {

		public CDLCommandReadChannelStatus() {

			_Data = new ByteBuffer("**G\r");
		}

	}
}
