/*
 * Builds an A write command with the value as at least four decimal digits, so 25 gives 0025.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandWritePulsePredivider : CDLCommand {

		public CDLCommandWritePulsePredivider(int aChannel, int aValue) {

			_Data = new ByteBuffer("**A" + aChannel + aValue.ToString("0000") + '\r');
		}

	}
}
