/*
 * Builds the fixed F read command, which takes no arguments.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandReadMemoryUsage : CDLCommand {

		public CDLCommandReadMemoryUsage() {

			_Data = new ByteBuffer("**F\r");
		}

	}
}
