/*
 * Builds o write commands in one of two forms: zero and full scale as eight hex digits each, or a
 * five-character unit plus a factor in scientific notation.
 */
using SelmeVia;
using System.Globalization;

namespace BriteNo {
	public class CDLCommandWriteChannelMeasuringInformation : CDLCommand {

		public CDLCommandWriteChannelMeasuringInformation(int aChannel, ChannelMeasuringInformationRequest aRequest, int aZeroScale, int aFullScale) {

			_Data = new ByteBuffer("**o0" + aChannel + aZeroScale.ToString("X8") + aFullScale.ToString("X8") + '\r');
		}

		public CDLCommandWriteChannelMeasuringInformation(int aChannel, ChannelMeasuringInformationRequest aRequest, string aUnit, double aFactor) {

			// The factor has four mantissa digits and a signed exponent of at least two digits,
			// formatted in invariant culture.
			_Data = new ByteBuffer("**o" + (int)aRequest + aChannel + aUnit.PadRight(5).Substring(0, 5) + aFactor.ToString("0000e+00", CultureInfo.InvariantCulture) + '\r');
		}
	}
}
