/*
 * Builds status-byte writes for two request kinds only; others throw ArgumentException. Each kind
 * places one status value as two hex digits at a fixed position among zero digits.
 */
using System;
using SelmeVia;

namespace BriteNo {
	public class CDLCommandWriteStatusBytes : CDLCommand {

		public CDLCommandWriteStatusBytes(StatusBytesRequest aRequest, object aValue) {

			switch (aRequest) {
				case StatusBytesRequest.S4to6:
					_Data = new ByteBuffer("**s00000" + ((byte)(LoggerStatusByte6)aValue).ToString("X2") + '\r');
					break;
				case StatusBytesRequest.SAtoC:
					_Data = new ByteBuffer("**s2" + ((byte)(LoggerStatusByteA)aValue).ToString("X2") + "0000\r");
					break;
				default:
					throw new ArgumentException("Invalid command parameters");
			}
		}
	}
}
