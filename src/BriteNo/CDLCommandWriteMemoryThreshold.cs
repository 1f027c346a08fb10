/*
 * Frame is "**X", the channel, the value as at least four hex digits, then CR: channel 1 with
 * value 300 gives "**X1012C\r".
 */
namespace BriteNo
{
    public class CDLCommandWriteMemoryThreshold : CDLCommand
    {
        public CDLCommandWriteMemoryThreshold(int aChannel, int aValue)
        {
            this._Data = new SelmeVia.ByteBuffer("**X" + aChannel.ToString() + aValue.ToString("X4") + "\r");
        }
    }
}
