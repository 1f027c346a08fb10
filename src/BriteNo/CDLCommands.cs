/*
 * Base for every command: subclasses fill the protected buffer in their constructors, and callers
 * read it through Data. Also holds the ChannelMask byte wrapper and a shared code page 1252
 * encoding that is created on first use.
 */
using System;
using System.Globalization;
using System.Text;
using SelmeVia;

namespace BriteNo {
	/// <summary>
	/// Bits 0 to 3 are D1 to D4 and bits 4 to 7 are A1 to A4, so a mask of 0x11 marks D1 and A1.
	/// </summary>
	public struct ChannelMask {

		public const byte Zero = 0;
		public const byte D1 = 1;
		public const byte D2 = 2;
		public const byte D3 = 4;
		public const byte D4 = 8;
		public const byte A1 = 0x10;
		public const byte A2 = 0x20;
		public const byte A3 = 0x40;
		public const byte A4 = 0x80;

		private byte _Value;

		public static implicit operator byte(ChannelMask aValue) {
			return aValue._Value;
		}

		public static implicit operator ChannelMask(byte aValue) {
			return new ChannelMask(aValue);
		}

		public override string ToString() {
			return _Value.ToString("X2");
		}

		public int ActiveCount {
			get {
				int vCount = 0;
				// The byte shift wraps 0x80 to 0, ending the loop after eight bits; 0x13 counts as
				// 3.
				for (byte cMask = 1; cMask != 0; cMask <<= 1) {
					if ((_Value & cMask) != 0)
						vCount += 1;
				}
				return vCount;
			}
		}

		private ChannelMask(byte aValue) {

			_Value = aValue;
		}
	}

	public abstract class CDLCommand {

		protected ByteBuffer _Data;
		public static Encoding _Encoding;

		public ByteBuffer Data {
			get { return _Data; }
		}

		/// <summary>
		/// Formats a double as exactly eight characters. Exponent forms are zero-padded on the
		/// left, so 1E-05 becomes 0001E-05. Others get a decimal point and trailing zeros, so 12
		/// becomes 12.00000.
		/// </summary>
		internal static string GetDoubleFValue(double aValue) {

			string vResult = aValue.ToString(CultureInfo.InvariantCulture);
			if (vResult.IndexOf('E') >= 0 || vResult.IndexOf('e') >= 0) {
				vResult = vResult.PadLeft(8, '0');
			}
			else {
				if (vResult.IndexOf('.') < 0)
					vResult += '.';
				vResult = vResult.PadRight(8, '0');
			}
			return vResult.Substring(0, 8);
		}

		public static Encoding Encoding {
			get {
				// use Codepage 1252
				if (_Encoding == null) {
					_Encoding = Encoding.GetEncoding(1252);
				}
				return _Encoding;
			}
		}
	}
}
