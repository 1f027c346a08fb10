using SelmeVia;

namespace BriteNo {
	/// <summary>
	/// Sends "**I" and a carriage return.
	/// </summary>
	public class CDLCommandReadLoggerIdentification : CDLCommand {

		public CDLCommandReadLoggerIdentification() {

			_Data = new ByteBuffer("**I\r");
		}
	}
}
