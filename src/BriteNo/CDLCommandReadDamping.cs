/*
 * Read command frame: "**x", the decimal channel number, then a carriage return.
 */
namespace BriteNo
{
    public class CDLCommandReadDamping : CDLCommand
    {
        public CDLCommandReadDamping(int aChannel)
        {
            this._Data = new SelmeVia.ByteBuffer("**x" + aChannel.ToString() + (char)0x0D);
        }
    }
}
