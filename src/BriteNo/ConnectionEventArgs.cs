// Own type missing from the first commit: the event data of ConnectionEventHandler, written from this program's calls.
using System;

namespace BriteNo
{
    public class ConnectionEventArgs : EventArgs
    {
        private int _ConnectionCount;

        // The callers pass whether a connection was opened; the handlers read only the count.
        public ConnectionEventArgs(int aConnectionCount, bool aConnected)
        {
            _ConnectionCount = aConnectionCount;
        }

        public int ConnectionCount
        {
            get { return _ConnectionCount; }
        }
    }
}
