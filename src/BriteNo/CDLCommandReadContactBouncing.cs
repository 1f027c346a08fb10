/*
 * Builds the read command for a channel: "**x", the channel number, then a carriage return.
 */
namespace BriteNo
{
    public class CDLCommandReadContactBouncing : CDLCommand
    {
        public CDLCommandReadContactBouncing(int aChannel)
        {
            this._Data = new SelmeVia.ByteBuffer("**x" + aChannel.ToString() + "\r");
        }
    }
}
