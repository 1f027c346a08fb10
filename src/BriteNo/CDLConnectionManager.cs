// Own type missing from the first commit: the register of logger addresses in use, written from this program's calls.
using System.Collections.Generic;

namespace BriteNo
{
    public static class CDLConnectionManager
    {
        private static readonly List<LoggerAddress> _Connections = new List<LoggerAddress>();

        public static event ConnectionEventHandler ConnectionChanged;

        // Returns false when the address is already held by another part of the program.
        public static bool RegisterConnection(LoggerAddress aAddress)
        {
            int count;
            lock (_Connections)
            {
                if (_Connections.Contains(aAddress))
                    return false;
                _Connections.Add(aAddress);
                count = _Connections.Count;
            }
            OnConnectionChanged(count, true);
            return true;
        }

        public static void ReleaseConnection(LoggerAddress aAddress)
        {
            int count;
            lock (_Connections)
            {
                if (aAddress == null || !_Connections.Remove(aAddress))
                    return;
                count = _Connections.Count;
            }
            OnConnectionChanged(count, false);
        }

        private static void OnConnectionChanged(int aCount, bool aConnected)
        {
            ConnectionEventHandler handler = ConnectionChanged;
            if (handler != null)
                handler(null, new ConnectionEventArgs(aCount, aConnected));
        }
    }
}
