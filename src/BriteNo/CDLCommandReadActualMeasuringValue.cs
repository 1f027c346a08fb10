/*
 * Builds a W read command for one channel number, or with an asterisk in place of the channel when
 * passed the AllChannels sentinel -1.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandReadActualMeasuringValue : CDLCommand {

		public const int AllChannels = -1;

		public CDLCommandReadActualMeasuringValue(int aChannel) {

			if (aChannel == AllChannels) {
				_Data = new ByteBuffer("**W*\r");
			}
			else {
				_Data = new ByteBuffer("**W" + aChannel + '\r');
			}
		}
	}
}
