/*
 * Builds the g0 write command, appending character 1 for true and 0 for false.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandWriteLoggerActivity : CDLCommand {

		public CDLCommandWriteLoggerActivity(bool aValue) {

			_Data = new ByteBuffer("**g0" + (aValue ? '1' : '0') + '\r');
		}
	}
}
