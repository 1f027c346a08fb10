/*
 * Builds the N write command with the counter as eight hex digits. A negative value is sent as its
 * magnitude with the top bit set, so -5 becomes 80000005.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandWriteChannelPulseCounter : CDLCommand {

		public CDLCommandWriteChannelPulseCounter(int aChannel, int aValue) {

			// Negative value:
			if (aValue < 0)
				aValue = (-aValue) | int.MinValue;

			_Data = new ByteBuffer("**N" + aChannel + aValue.ToString("X8") + '\r');
		}

	}
}
