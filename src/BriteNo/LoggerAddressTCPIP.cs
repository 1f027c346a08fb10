/*
 * Network address of a logger, given as a host string and a port; ToString joins them with a
 * colon.
 */
using System;

namespace BriteNo
{
    public class LoggerAddressTCPIP: LoggerAddress
    {
        public LoggerAddressTCPIP()
        {
        }

        public LoggerAddressTCPIP(string address, int port)
        {
            _IPAddress = address;
            _Port = port;
        }

        private string _IPAddress;
        public string IPAddress
        {
            get { return _IPAddress; }
            set { _IPAddress = value;  }
        }

        private int _Port;
        public int Port
        {
            get { return _Port; }
            set { _Port = value; }
        }

        public override string ToString()
        {
            return IPAddress + ":" + Port.ToString();
        }

        public override bool Equals(object obj)
        {
            // The exact runtime type must match, so an instance of a derived type never equals
            // this one.
            if (obj == null || obj.GetType() != GetType() )
            {
                return false;
            }
            LoggerAddressTCPIP addr = (LoggerAddressTCPIP)obj;

            // The hosts are compared with case-sensitive ordinal string equality, so the same host
            // written in a different case counts as a different address.
            return addr._Port == _Port && addr._IPAddress.Equals(_IPAddress);
        }

        public override int GetHashCode()
        {
            // Every instance returns the same hash, which stays consistent with Equals whatever
            // the address and port.
            return 0;
        }

    }
}
