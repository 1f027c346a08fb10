/*
 * Builds the fixed P read command, which takes no arguments.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandReadDailyMeasuringPeriod : CDLCommand {

		public CDLCommandReadDailyMeasuringPeriod() {

			_Data = new ByteBuffer("**P\r");
		}
	}
}
