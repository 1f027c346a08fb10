/*
 * Builds the D write command with the timestamp as yyyyMMddHHmmss in invariant culture: 14 digits
 * with no separators.
 */
using System;
using System.Globalization;
using SelmeVia;

namespace BriteNo {
	public class CDLCommandWriteDateAndTime : CDLCommand {

		public CDLCommandWriteDateAndTime(DateTime aValue) {

			_Data = new ByteBuffer("**D" + aValue.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) + '\r');
		}

	}
}
