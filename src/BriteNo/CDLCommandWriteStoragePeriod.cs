/*
 * Builds the p write command: the request's enum number, then the value as at least two hex
 * digits.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandWriteStoragePeriod : CDLCommand {

		public CDLCommandWriteStoragePeriod(StoragePeriodRequest aRequest, int aValue) {

			_Data = new ByteBuffer("**p" + (int)aRequest + aValue.ToString("X2") + '\r');
		}
	}
}
