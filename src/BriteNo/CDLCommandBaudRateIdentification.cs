/*
 * Builds a fixed command of five asterisks followed by a carriage return.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandBaudRateIdentification : CDLCommand {

		public CDLCommandBaudRateIdentification() {

			_Data = new ByteBuffer("*****\r");
		}

	}
}
