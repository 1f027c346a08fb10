/*
 * Holds two commands on the i prefix: a read that appends the request's enum number, and a write
 * that sends i0 plus a value padded with spaces or cut to eight characters.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandReadLoggerInformation : CDLCommand {

		public CDLCommandReadLoggerInformation(LoggerInformationRequest aRequest) {

			_Data = new ByteBuffer("**i" + (int)aRequest + '\r');
		}
	}
	public class CDLCommandWriteROMID : CDLCommand {

		public CDLCommandWriteROMID(string aValue) {

			_Data = new ByteBuffer("**i0" + aValue.PadRight(8).Substring(0, 8) + '\r');
		}
	}
}
