/*
 * Fixed command with no parameters: "**Y" followed by a carriage return.
 */
namespace BriteNo
{
    public class CDLCommandReadPasswords : CDLCommand
    {
        public CDLCommandReadPasswords()
        {
            this._Data = new SelmeVia.ByteBuffer("**Y\r");
        }
    }
}
