/*
 * Builds the K write command; a null comment becomes 32 spaces, and other comments are padded or
 * cut to 32 characters.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandWriteLoggerComment : CDLCommand {

		public CDLCommandWriteLoggerComment(string aComment) {

			if (aComment == null)
				aComment = "";
			_Data = new ByteBuffer("**K" + aComment.PadRight(32).Substring(0, 32) + '\r');
		}
	}
}
