/*
 * Read-only holder for six strings; the fields are internal, so only code in the same assembly
 * sets them while other code reads them through the getter properties.
 */
namespace BriteNo
{
    public class PasswordSet
    {
        internal string _Area;
        internal string _LoggerID;
        internal string _MasterPasscode;
        internal string _Programming;
        internal string _Reading;
        internal string _Site;

        public string Area =>
            this._Area;

        public string LoggerID =>
            this._LoggerID;

        public string MasterPasscode =>
            this._MasterPasscode;

        public string Programming =>
            this._Programming;

        public string Reading =>
            this._Reading;

        public string Site =>
            this._Site;
    }
}
