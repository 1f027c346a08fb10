/*
 * Builds the R read command with the block number as four hex digits, so 26 gives 001A.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandReadDetailedData : CDLCommand {

		public CDLCommandReadDetailedData(int aBlockNO) {

			_Data = new ByteBuffer("**R" + aBlockNO.ToString("X4") + '\r');
		}
	}
}
