/*
 * Pure format checks for two license strings, with no shared state. CheckHardwareID accepts four
 * groups of four hex digits in either case, joined by dashes. SensusSerialNumber_IsValid accepts a
 * 12-character serial whose last character is a checksum letter computed from the first eleven.
 */
using System;
using System.Text;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using DevExpress.XtraGrid;
using DevExpress.XtraNavBar;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using DevExpress.Utils.Serializing;

namespace SelmeVia
{
	class LicenseUtils
	{
		const int co_SerNumLength = 12;

		const byte co_0 = (byte)'0';
		const byte co_9 = (byte)'9';
		const byte co_A = (byte)'A';

		public static bool CheckHardwareID(string aHardwareID)
		{
			// Length 19 is four groups of four characters plus three dashes. A null argument
			// throws at the Length check.
			return (aHardwareID.Length == 19) &&
				IsHexDigit(aHardwareID[0]) && IsHexDigit(aHardwareID[1]) && IsHexDigit(aHardwareID[2]) && IsHexDigit(aHardwareID[3]) &&
				(aHardwareID[4] == '-') &&
				IsHexDigit(aHardwareID[5]) && IsHexDigit(aHardwareID[6]) && IsHexDigit(aHardwareID[7]) && IsHexDigit(aHardwareID[8]) &&
				(aHardwareID[9] == '-') &&
				IsHexDigit(aHardwareID[10]) && IsHexDigit(aHardwareID[11]) && IsHexDigit(aHardwareID[12]) && IsHexDigit(aHardwareID[13]) &&
				(aHardwareID[14] == '-') &&
				IsHexDigit(aHardwareID[15]) && IsHexDigit(aHardwareID[16]) && IsHexDigit(aHardwareID[17]) && IsHexDigit(aHardwareID[18]);
		}
		
		static bool IsHexDigit(char aChar)
		{
			return (
				(aChar >= '0') && (aChar <= '9') ||
				(aChar >= 'A') && (aChar <= 'F') ||
				(aChar >= 'a') && (aChar <= 'f'));
		}

		public static bool SensusSerialNumber_IsValid(string aSerialNumber)
		{
			// Input is upper-cased and trimmed before the length test, so lowercase letters and
			// surrounding spaces still pass.
			byte[] Buffer = Encoding.ASCII.GetBytes(aSerialNumber.ToUpper().Trim());
			bool Result = (Buffer.Length == co_SerNumLength);
			if (Result)
			{
				// The checksum is compared as an ASCII code, so it must be an upper-case letter to
				// match.
				int StoredChecksum = Buffer[11];
				int CalculatedChecksum = 0;
				for (int i = 0; i < 11; i++)
				{
					byte Item = Buffer[i];
					// Digits map to 0 to 9 and letters to 0 to 25 counted from 'A', so '0' and 'A'
					// both contribute 0.
					if ((Item >= co_0) && (Item <= co_9))
						Item -= co_0;
					else
						Item -= co_A;
					// Weights run from 11 for the first character down to 1 for the eleventh.
					// Example: "00000000001?" sums to 1 × 1 = 1, and 1 % 26 + 'A' gives 'B', so
					// "00000000001B" is valid and "00000000000A" is too.
					CalculatedChecksum += (Item * (co_SerNumLength - i - 1));
				}
				// Taking the sum modulo 26 keeps the expected checksum within 'A' to 'Z'.
				CalculatedChecksum %= 26;
				CalculatedChecksum += co_A;
				Result = (StoredChecksum == CalculatedChecksum);
			}
			return Result;
		}
	}
}
