/*
 * Frame is "**x", the channel, the value in uppercase hex, then CR: channel 3 with value 10 gives
 * "**x30A\r".
 */
namespace BriteNo
{
    public class CDLCommandWriteContactBouncing : CDLCommand
    {
        public CDLCommandWriteContactBouncing(int aChannel, int aValue)
        {
            this._Data = new SelmeVia.ByteBuffer("**x" + aChannel.ToString() + aValue.ToString("X2") + "\r");
        }
    }
}
