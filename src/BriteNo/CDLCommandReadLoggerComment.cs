/*
 * Builds the fixed K read command, which takes no arguments.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandReadLoggerComment : CDLCommand {

		public CDLCommandReadLoggerComment() {

			_Data = new ByteBuffer("**K\r");
		}
	}
}
