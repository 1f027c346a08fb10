/*
 * Builds O write commands whose payload after the channel is always an 8-character value, a
 * 5-character unit and another 8-character value, with numbers formatted by GetDoubleFValue.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandWriteChannelMeasuringParameters : CDLCommand {

		public CDLCommandWriteChannelMeasuringParameters(int aChannel, string aMeasuringUnit, double aPulseValue) {

			// Eight spaces fill the first value slot.
			_Data = new ByteBuffer("**O" + aChannel + "        " + aMeasuringUnit.PadRight(5).Substring(0, 5) + GetDoubleFValue(aPulseValue) + '\r');
		}

		public CDLCommandWriteChannelMeasuringParameters(int aChannel, double aLowerScale, string aMeasuringUnit, double aUpperScale) {

			_Data = new ByteBuffer("**O" + aChannel + GetDoubleFValue(aLowerScale) + aMeasuringUnit.PadRight(5).Substring(0, 5) + GetDoubleFValue(aUpperScale) + '\r');
		}
	}
}
