/*
 * Builds the fixed g0 read command, which takes no arguments.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandReadLoggerActivity : CDLCommand {

		public CDLCommandReadLoggerActivity() {

			_Data = new ByteBuffer("**g0\r");
		}
	}
}
