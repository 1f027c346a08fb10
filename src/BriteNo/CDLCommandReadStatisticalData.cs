/*
 * Builds the r read command: the request's enum number, then the block number as four hex digits.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandReadStatisticalData : CDLCommand {

		public CDLCommandReadStatisticalData(StatisticalDataRequest aRequest, int aBlockNO) {

			_Data = new ByteBuffer("**r" + (int)aRequest + aBlockNO.ToString("X4") + '\r');
		}
	}
}
