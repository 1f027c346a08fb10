/*
 * Builds the delete command: the All request sends uppercase L alone, and any other request sends
 * lowercase l plus its enum number.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandDeleteLoggerData : CDLCommand {

		public CDLCommandDeleteLoggerData(DeleteLoggerDataRequest aRequest) {

			if (aRequest == DeleteLoggerDataRequest.All) {
				_Data = new ByteBuffer("**L\r");
			}
			else {
				_Data = new ByteBuffer("**l" + (int)aRequest + '\r');
			}
		}
	}
}
