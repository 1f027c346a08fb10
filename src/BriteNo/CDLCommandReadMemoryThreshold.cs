/*
 * Builds the command bytes "**X", the decimal channel number and a carriage return.
 */
namespace BriteNo
{
    public class CDLCommandReadMemoryThreshold : CDLCommand
    {
        public CDLCommandReadMemoryThreshold(int aChannel)
        {
            this._Data = new SelmeVia.ByteBuffer("**X" + aChannel.ToString() + "\r");
        }
    }
}
