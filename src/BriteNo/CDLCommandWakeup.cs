/*
 * Sends a single asterisk with no trailing carriage return, unlike the other commands.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandWakeup : CDLCommand {

		public CDLCommandWakeup() {

			_Data = new ByteBuffer("*");
		}

	}
}
