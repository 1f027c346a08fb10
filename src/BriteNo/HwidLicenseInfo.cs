// Stand-in for the missing BriteNo.HwidLicenseInfo: written from this program's calls (HwidLicenseInfoBriteNo, LicenseInfo); AES from System.Security.Cryptography.
using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using SelmeVia;

namespace BriteNo
{
    // A licence file holds Prefix followed by the encrypted licence fields; a trial start date is
    // PrefixTrial followed by the encrypted date. Both use AES with the subclass's key and a random
    // IV stored in front of the cipher text, all in Base64. Anything else fails to load.
    public abstract class HwidLicenseInfo
    {
        private const string coDateFormat = "yyyy-MM-dd'T'HH:mm:ss";

        private string _LicenseOwner = "";
        private string _AlrenoSerialNumber = "";
        private string _HardwareID = "";
        private string _HardwareIDOldVersion = "";
        private string _ContactName = "";
        private string _Phone = "";
        private string _EMail = "";

        protected abstract bool UseHDD { get; }
        protected abstract byte[] AESkey { get; }
        protected abstract string ApplicationID { get; }
        protected abstract string Prefix { get; }
        protected abstract string PrefixTrial { get; }

        // The parts of the machine that HardwareID.Get reads besides the disk: none by default.
        protected virtual bool UseNIC
        {
            get { return false; }
        }

        protected virtual bool UseCPU
        {
            get { return false; }
        }

        protected virtual bool UseBIOS
        {
            get { return false; }
        }

        public virtual string GetCurrentPCHardwareID()
        {
            return SelmeVia.HardwareID.Get(ApplicationID, UseHDD, UseNIC, UseCPU, UseBIOS);
        }

        public virtual string GetCurrentPCHardwareFingerPrint()
        {
            return HardwareFingerPrint.Get(ApplicationID);
        }

        public string HardwareIDofCurrentPC
        {
            get { return GetCurrentPCHardwareID(); }
        }

        public string HardwareFingerPrintofCurrentPC
        {
            get { return GetCurrentPCHardwareFingerPrint(); }
        }

        public string LicenseOwner
        {
            get { return _LicenseOwner; }
        }

        public string AlrenoSerialNumber
        {
            get { return _AlrenoSerialNumber; }
        }

        // The machine the licence is bound to.
        public string HardwareID
        {
            get { return _HardwareID; }
            set { _HardwareID = value; }
        }

        public string HardwareIDOldVersion
        {
            get { return _HardwareIDOldVersion; }
            set { _HardwareIDOldVersion = value; }
        }

        public string ContactName
        {
            get { return _ContactName; }
        }

        public string Phone
        {
            get { return _Phone; }
        }

        public string EMail
        {
            get { return _EMail; }
        }

        // Throws when the file is not a licence of this application (wrong prefix, key or content).
        public void Load(string aFileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(Decrypt(File.ReadAllText(aFileName, Encoding.ASCII).Trim(), Prefix));
            XmlElement root = doc.DocumentElement;
            _LicenseOwner = ReadField(root, "LicenseOwner");
            _AlrenoSerialNumber = ReadField(root, "SerialNumber");
            _HardwareID = ReadField(root, "HardwareID");
            _HardwareIDOldVersion = ReadField(root, "HardwareIDOldVersion");
            _ContactName = ReadField(root, "ContactName");
            _Phone = ReadField(root, "Phone");
            _EMail = ReadField(root, "EMail");
        }

        // Writes back what was loaded (LicenseInfo uses it to move a licence to the new hardware ID).
        public void Save(string aFileName)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("License");
            doc.AppendChild(root);
            WriteField(root, "LicenseOwner", _LicenseOwner);
            WriteField(root, "SerialNumber", _AlrenoSerialNumber);
            WriteField(root, "HardwareID", _HardwareID);
            WriteField(root, "HardwareIDOldVersion", _HardwareIDOldVersion);
            WriteField(root, "ContactName", _ContactName);
            WriteField(root, "Phone", _Phone);
            WriteField(root, "EMail", _EMail);
            File.WriteAllText(aFileName, Encrypt(doc.OuterXml, Prefix), Encoding.ASCII);
        }

        public string EncodeTrialStartDate(DateTime aDate)
        {
            return Encrypt(aDate.ToString(coDateFormat, CultureInfo.InvariantCulture), PrefixTrial);
        }

        // Throws when the text is not a trial date written by EncodeTrialStartDate.
        public DateTime DecodeTrialStartDate(string aText)
        {
            return DateTime.ParseExact(Decrypt(aText.Trim(), PrefixTrial), coDateFormat, CultureInfo.InvariantCulture);
        }

        private static string ReadField(XmlElement aRoot, string aName)
        {
            XmlElement element = aRoot[aName];
            return (element == null) ? "" : element.InnerText;
        }

        private static void WriteField(XmlElement aRoot, string aName, string aValue)
        {
            XmlElement element = aRoot.OwnerDocument.CreateElement(aName);
            element.InnerText = aValue ?? "";
            aRoot.AppendChild(element);
        }

        private string Encrypt(string aText, string aPrefix)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = AESkey;
                aes.GenerateIV();
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    byte[] plain = Encoding.UTF8.GetBytes(aText);
                    byte[] cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                    byte[] data = new byte[aes.IV.Length + cipher.Length];
                    aes.IV.CopyTo(data, 0);
                    cipher.CopyTo(data, aes.IV.Length);
                    return aPrefix + Convert.ToBase64String(data);
                }
            }
        }

        private string Decrypt(string aText, string aPrefix)
        {
            if (!aText.StartsWith(aPrefix, StringComparison.Ordinal))
            {
                throw new FormatException("Unknown license data");
            }
            byte[] data = Convert.FromBase64String(aText.Substring(aPrefix.Length));
            using (Aes aes = Aes.Create())
            {
                aes.Key = AESkey;
                byte[] iv = new byte[aes.BlockSize / 8];
                if (data.Length <= iv.Length)
                {
                    throw new FormatException("Unknown license data");
                }
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, iv.Length, data.Length - iv.Length));
                }
            }
        }
    }
}
