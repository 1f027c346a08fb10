/*
 * Builds the A write command: the interval in tenths of hours, minutes or seconds, followed by the
 * unit letter H, M or S.
 */
using System;
using SelmeVia;

namespace BriteNo {
	public class CDLCommandWriteMeasuringInterval : CDLCommand {

		public CDLCommandWriteMeasuringInterval(int aChannel, TimeSpan aValue) {

			string vTimeValue;

			if (aValue.TotalHours >= 1) {
				double vHours = aValue.TotalHours * 10;
				// From one hour up, so 90 minutes gives TotalHours 1.5, times 10, which is 015H.
				vTimeValue = vHours.ToString("000") + 'H';
			}
			else if (aValue.Minutes > 0) {
				// Reached under an hour when the minutes component is nonzero, so 2 min 30 s gives
				// 025M.
				double vMinutes = aValue.TotalMinutes * 10;
				vTimeValue = vMinutes.ToString("000") + 'M';
			}
			else {
				// Anything under 0.1 s, including zero, is raised to 100 ms, which gives 001S.
				if (aValue.TotalSeconds < 0.1)
					aValue = new TimeSpan(0, 0, 0, 0, 100);
				double vSeconds = aValue.TotalSeconds * 10;
				vTimeValue = vSeconds.ToString("000") + 'S';
			}

			_Data = new ByteBuffer("**A" + aChannel + vTimeValue + '\r');
		}

	}
}
