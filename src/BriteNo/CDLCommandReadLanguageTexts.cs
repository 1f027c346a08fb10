/*
 * Builds the T read command with the triple number as four hex digits.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandReadLanguageTexts : CDLCommand {

		public CDLCommandReadLanguageTexts(int aTripleNo) {

			_Data = new ByteBuffer("**T" + aTripleNo.ToString("X4") + '\r');
		}
	}
}
