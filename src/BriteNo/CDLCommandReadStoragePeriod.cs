/*
 * Builds the p read command followed by the request's enum number.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandReadStoragePeriod : CDLCommand {

		public CDLCommandReadStoragePeriod(StoragePeriodRequest aRequest) {

			_Data = new ByteBuffer("**p" + (int)aRequest + '\r');
		}
	}
}
