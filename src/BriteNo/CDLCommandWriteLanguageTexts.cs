/*
 * Builds the T write command as raw bytes: the triple number in hex, three fixed 17-byte text
 * fields, then a carriage return byte.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandWriteLanguageTexts : CDLCommand {

		public CDLCommandWriteLanguageTexts(int aTripleNo, string aText1, string aText2, string aText3) {

			_Data = new ByteBuffer("**T" + aTripleNo.ToString("X4"));
			_Data.Add(Encode(aText1));
			_Data.Add(Encode(aText2));
			_Data.Add(Encode(aText3));
			_Data.Add((byte)13);
		}

		/// <summary>
		/// Encodes at most 16 characters with the shared code page; unused bytes, including the
		/// 17th, stay zero.
		/// </summary>
		private byte[] Encode(string aText) {

			byte[] vBuffer = new byte[17];
			int vTextLen = aText.Length;
			if (vTextLen > 16)
				vTextLen = 16;
			Encoding.GetBytes(aText, 0, vTextLen, vBuffer, 0);
			return vBuffer;
		}

	}
}
