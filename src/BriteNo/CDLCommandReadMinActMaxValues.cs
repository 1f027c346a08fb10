/*
 * Both commands use the Q prefix and the channel number. The delete variant then adds one
 * character whose character code is the request's enum value.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandReadMinActMaxValues : CDLCommand {

		public CDLCommandReadMinActMaxValues(int aChannel) {

			_Data = new ByteBuffer("**Q" + aChannel + '\r');
		}
	}

	public class CDLCommandDeleteMinMaxValues : CDLCommand {

		public CDLCommandDeleteMinMaxValues(int aChannel, DeleteMinMaxValuesRequest aRequest) {

			_Data = new ByteBuffer("**Q" + aChannel + (char)aRequest + '\r');
		}
	}
}
