/*
 * Builds a status read: S1to3 sends uppercase S alone, and any other request sends lowercase s
 * plus its enum number.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandReadStatusBytes : CDLCommand {

		public CDLCommandReadStatusBytes(StatusBytesRequest aRequest) {

			if (aRequest == StatusBytesRequest.S1to3) {
				_Data = new ByteBuffer("**S\r");
			}
			else {
				_Data = new ByteBuffer("**s" + (int)aRequest + '\r');
			}
		}
	}
}
