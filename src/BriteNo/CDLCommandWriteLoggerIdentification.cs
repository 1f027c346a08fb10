using SelmeVia;

namespace BriteNo {
	public class CDLCommandWriteLoggerIdentification : CDLCommand {

		/// <summary>
		/// Each of the three fields is exactly 8 characters; null counts as empty and becomes eight
		/// spaces.
		/// </summary>
		public CDLCommandWriteLoggerIdentification(string aArea, string aSite, string aLogger) {

			if (aArea == null)
				aArea = "";
			if (aSite == null)
				aSite = "";
			if (aLogger == null)
				aLogger = "";

			_Data = new ByteBuffer("**I" +
				aArea.PadRight(8).Substring(0, 8) +
				aSite.PadRight(8).Substring(0, 8) +
				aLogger.PadRight(8).Substring(0, 8) + '\r');
		}
	}
}
