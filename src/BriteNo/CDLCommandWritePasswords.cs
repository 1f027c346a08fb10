/*
 * Each password is padded with spaces or cut to exactly eight characters, so the frame is always
 * "**Y", then 24 characters, then CR. A null password throws.
 */
namespace BriteNo
{
    public class CDLCommandWritePasswords : CDLCommand
    {
        public CDLCommandWritePasswords(string aReadoutPW, string aProgrammPW, string aMasterPW)
        {
            this._Data = new SelmeVia.ByteBuffer("**Y" +
                aReadoutPW.PadRight(8).Substring(0, 8) +
                aProgrammPW.PadRight(8).Substring(0, 8) +
                aMasterPW.PadRight(8).Substring(0, 8) + '\r');
        }
    }
}
