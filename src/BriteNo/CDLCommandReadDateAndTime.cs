/*
 * Builds a date read command: the LoggerDateAndTime request sends uppercase D alone, and any other
 * request sends lowercase d plus its enum number.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandReadDateAndTime : CDLCommand {

		public CDLCommandReadDateAndTime(LoggerDateAndTimeRequest aRequest) {

			if (aRequest == LoggerDateAndTimeRequest.LoggerDateAndTime) {
				_Data = new ByteBuffer("**D\r");
			}
			else {
				_Data = new ByteBuffer("**d" + (int)aRequest + '\r');
			}
		}
	}
}
