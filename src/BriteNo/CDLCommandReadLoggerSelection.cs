/*
 * Builds the fixed j read command, which takes no arguments.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandReadLoggerSelection : CDLCommand {

		public CDLCommandReadLoggerSelection() {

			_Data = new ByteBuffer("**j\r");
		}
	}
}
