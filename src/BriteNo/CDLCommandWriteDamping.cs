/*
 * Same layout as the contact-bouncing write: channel 2 with value 255 gives "**x2FF\r".
 */
namespace BriteNo
{
    public class CDLCommandWriteDamping : CDLCommand
    {
        public CDLCommandWriteDamping(int aChannel, int aValue)
        {
            this._Data = new SelmeVia.ByteBuffer("**x" + aChannel.ToString() + aValue.ToString("X2") + '\r');
        }
    }
}
