/*
 * Parses a text definition into one of three address kinds and orders addresses by their text
 * form. Create splits the definition on ':' and tries a serial port name first, then an IP address
 * followed by a port, then a phone number followed by a modem name. It returns null when none of
 * these fits. Each subclass supplies ToString, which CompareTo uses, and an Equals that ignores
 * case.
 */
using System;
using System.Net;
using System.Xml.Serialization;

namespace BriteNo
{
    /// <summary>
    /// XmlInclude lets XmlSerializer write and read the concrete subclasses through members typed
    /// as LoggerAddress.
    /// </summary>
    [XmlInclude(typeof(LoggerAddressModem))]
    [XmlInclude(typeof(LoggerAddressCOM))]
    [XmlInclude(typeof(LoggerAddressTCPIP))]
    public abstract class LoggerAddress : IComparable
    {
        #region Create

        /// <summary>
        /// A null definition throws at Split. "COM3" gives a port address. A definition of the form
        /// phone:name gives a modem address only when ModemDefinitions.Find(name) returns non-null.
        /// </summary>
        public static LoggerAddress Create(String aDefinition)
        {
            String definition = aDefinition;

            // COM1
            // COM1

            // 192.168.1.2:10001

            int intValue;
            IPAddress ipValue;

            String[] items = definition.Split(':');
            if (items.Length > 0)
            {
                // The nested if has no else, so a first part like "COMX" whose tail is not an
                // integer falls through to the IP and modem checks.
                if (items[0].StartsWith("COM", StringComparison.InvariantCultureIgnoreCase))
                    // COM1
                    // COM1
                    if (int.TryParse(items[0].Substring(3), out intValue))
                        return new LoggerAddressCOM(items[0]);

                if (IPAddress.TryParse(items[0], out ipValue))
                {
                    // 192.168.1.2:10001
                    if ((items.Length >= 2) && int.TryParse(items[1], out intValue))
                        return new LoggerAddressTCPIP(items[0], intValue);
                }

                // The first part is used as the phone number exactly as written; only the modem
                // name is checked.
                if ((items.Length >= 2) && (ModemDefinitions.Find(items[1]) != null))
                    return new LoggerAddressModem(items[0], items[1]);

            }
            return null;
        }

        #endregion

        #region ICompereable

        /// <summary>
        /// Null and objects that are not addresses make this instance compare greater. Addresses
        /// compare by their ToString text with the culture-sensitive string comparison, so COM,
        /// TCP/IP and modem addresses interleave alphabetically.
        /// </summary>
        public int CompareTo(Object obj)
        {
            if (obj == null) return 1;

            LoggerAddress otherLoggerAddress = obj as LoggerAddress;
            if (otherLoggerAddress != null)
                return this.ToString().CompareTo(otherLoggerAddress.ToString());
            else
                return 1;
        }

        #endregion

    }

    public class LoggerAddressModem : LoggerAddress
    {
        private String _PhoneNumber;
        private String _Modem;

        public LoggerAddressModem()
        {
        }

        public  LoggerAddressModem(String phoneNumber, String modem)
        {
            _PhoneNumber = phoneNumber;
            _Modem = modem;
        }

        public String PhoneNumber
        {
            get { return _PhoneNumber; }
            set { _PhoneNumber = value; }
        }

        public String Modem
        {
            get { return _Modem; }
            set { _Modem = value; }
        }

        public override String ToString()
        {
            return PhoneNumber + ":" + Modem;
        }

        /// <summary>
        /// Both parts are compared case-insensitively, and spaces are removed from the phone
        /// numbers first, so "555 1234" with modem "x" equals "5551234" with modem "X".
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj != null) && (obj.GetType() == this.GetType()) &&
                   (String.Compare(((LoggerAddressModem)obj)._Modem, _Modem, true) == 0) &&
                   (String.Compare(((LoggerAddressModem)obj)._PhoneNumber.Replace(" ", ""), _PhoneNumber.Replace(" ", ""), true) == 0);
        }

        /// <summary>
        /// The constant hash keeps equal instances hashing equally, which matters because Equals
        /// ignores case and spaces.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

    }

    public class LoggerAddressCOM : LoggerAddress
    {
        private String _Port;

        public LoggerAddressCOM()
        {
        }

        public LoggerAddressCOM(String port)
        {
            _Port = port;
        }

        public String Port
        {
            get { return _Port; }
            set { _Port = value; }
        }

        public override String ToString()
        {
            return Port;
        }

        /// <summary>
        /// Comparison ignores case, so "com1" equals "COM1"; a different runtime type is never
        /// equal.
        /// </summary>
        public override bool Equals(object obj)
        {
           return (obj != null) && (obj.GetType() == this.GetType()) && 
                  (String.Compare(((LoggerAddressCOM)obj)._Port, _Port, true) == 0);
        }

        public override int GetHashCode()
        {
            return 0;
        }

    }

}
