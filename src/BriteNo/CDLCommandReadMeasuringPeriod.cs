/*
 * Builds the fixed M read command, which takes no arguments.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandReadMeasuringPeriod : CDLCommand {

		public CDLCommandReadMeasuringPeriod() {

			_Data = new ByteBuffer("**M\r");
		}
	}
}
