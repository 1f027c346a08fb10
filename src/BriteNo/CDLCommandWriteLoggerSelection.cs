/*
 * Holds two j commands. The selection write sends 00 for null, empty or 00, and otherwise an ID
 * padded or cut to eight characters. The second is a fixed j99 command.
 */
using SelmeVia;

namespace BriteNo {
	public class CDLCommandWriteLoggerSelection : CDLCommand {

		public CDLCommandWriteLoggerSelection(string aLoggerID) {

			if (aLoggerID == null || aLoggerID == "")
				aLoggerID = "00";
			else if (aLoggerID != "00")
				aLoggerID = aLoggerID.PadRight(8).Substring(0, 8);
			_Data = new ByteBuffer("**j" + aLoggerID + '\r');
		}
	}

	public class CDLCommandSleep : CDLCommand {

		public CDLCommandSleep() {

			_Data = new ByteBuffer("**j99\r");
		}
	}
}
