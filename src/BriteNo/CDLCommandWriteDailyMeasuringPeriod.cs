/*
 * Builds the P write command with start and end as two decimal digits each, so 6 and 18 give
 * **P0618.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandWriteDailyMeasuringPeriod : CDLCommand {

		public CDLCommandWriteDailyMeasuringPeriod(int aStartingTime, int aEndingTime) {

			_Data = new ByteBuffer("**P" + aStartingTime.ToString("00") + aEndingTime.ToString("00") + '\r');
		}
	}
}
