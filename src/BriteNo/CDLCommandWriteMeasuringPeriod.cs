/*
 * Builds the M write command from start and end dates, each as yyyyMMdd in invariant culture: 16
 * digits in total.
 */
using System;
using System.Globalization;
using SelmeVia;

namespace BriteNo {
	public class CDLCommandWriteMeasuringPeriod : CDLCommand {

		public CDLCommandWriteMeasuringPeriod(DateTime aMeasureStart, DateTime aMeasureEnd) {

			_Data = new ByteBuffer("**M" + aMeasureStart.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + aMeasureEnd.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + '\r');
		}
	}
}
