/*
 * Implements the Communicator hooks over a TCP socket. Opening starts an asynchronous connect that
 * the calling thread polls against a timeout, and closing polls an asynchronous disconnect the
 * same way. Send-and-wait posts receives into a shared 256-byte buffer until the base class says
 * the wait is over. The connect and disconnect callbacks only signal doneEvent for the polling
 * loops. Receive callbacks run on another thread and feed data back through the base class's safe*
 * methods. Connection settings are strings in ConnectionParams, indexed by the Tcp* constants in
 * the order of TCPParamNames.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Resources;
using System.Net.NetworkInformation;

namespace SelmeVia.Communication
{
    ///<summary>Implements the communicator interface for ethernet communication</summary>
    public class TcpCommunicator : Communicator
    {
        #region Parameters
        /// <summary>
        /// Each receive reads at most this many bytes, so longer responses arrive over several
        /// callbacks.
        /// </summary>
        private const int bufferSize = 256;
        #endregion
        #region Local data
        Socket socket;
        byte[] buffer;
        /// <summary>
        /// Set by the connect and disconnect callbacks, and reset before each asynchronous call.
        /// </summary>
        ManualResetEvent doneEvent;
        #endregion
        #region Public member variables
        ///<summary>Connection parameters</summary>
        public static string[] TCPParamNames = new string[] {
            "Address",
            "Port",
            "InitDelay",
            "DoneDelay",
            "ConnectionTimeout",
            "DisconnectionTimeout"
        };
        /// <summary>
        /// These constants are positions in TCPParamNames and DefaultParamValues, so the constants
        /// and both arrays must stay in the same order.
        /// </summary>
        public const int TcpAddress = 0;
        public const int TcpPort = 1;
        public const int TcpInitDelay = 2;
        public const int TcpDoneDelay = 3;
        public const int TcpConnectionTimeout = 4;
        public const int TcpDisconnectionTimeout = 5;
        /// <summary>
        /// Delays and timeouts are in milliseconds. Address and port default to empty, and
        /// int.Parse throws on an empty port, so both must be set before openChannel.
        /// </summary>
        public static string[] DefaultParamValues = new string[] { "", "", "0", "500", "10000", "10000" };

        #endregion
        #region Constructor
        ///<summary>Constructor</summary>
        public TcpCommunicator()
            : base()
        {
            doneEvent = new ManualResetEvent(false);
            buffer = new byte[bufferSize];
        }
        #endregion
        #region Protected member functions
        ///<summary>Fill the connection parameters with default values</summary>
        protected override void fillConnectionParamsWithDefaultValues()
        {
            for (int i = 0; i < TCPParamNames.Length; i++)
                ConnectionParams.Add(TCPParamNames[i], DefaultParamValues[i]);
        }
        ///<summary>Open the Ethernet port</summary>
        protected override void openChannel()
        {
            DeviceName = rsEthernetLine;
            doneEvent.Reset();
            socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // The socket is passed as state so the callback can call EndConnect on it.
            socket.BeginConnect(ConnectionParams[TcpAddress], int.Parse(ConnectionParams[TcpPort]), new AsyncCallback(connectionFinished), socket);
            try
            {
                int time = int.Parse(ConnectionParams[TcpConnectionTimeout]);
                // Polls in 100 ms steps. A timeout of 10000 allows 101 waits (about 10.1 s) before
                // time reaches -100 and the timeout error is raised.
                while (time >= 0)
                {
                    if (doneEvent.WaitOne(100))
                        break;
                    time = time - 100;
                    Thread.Sleep(0);
                }
                if (time < 0)
                    RaiseComException(string.Format(rsConnectionTimeoutExpired, ConnectionParams[TcpConnectionTimeout]), false, ComException.ComExceptionKind.CanNotOpenChannel);
                else if (!socket.Connected)
                    RaiseComException(rsErrorSocketConnecting, false, ComException.ComExceptionKind.CanNotOpenChannel);
            }
            catch (Exception e)
            {
                // Closes a connected socket before the exception propagates.
                if (socket.Connected)
                    socket.Close();
                throw e;
            }
            int initdelay = int.Parse(ConnectionParams[TcpInitDelay]);
            if (initdelay != 0)
            {
                ShowProgress(string.Format(rsDelayAfterOpen, ConnectionParams[TcpInitDelay]));
                // Wait is the base-class delay, announced first through ShowProgress.
                Wait(initdelay);
            }
        }
        ///<summary>Close the Ethernet Port</summary>
        protected override void closeChannel()
        {
            DeviceName = rsEthernetLine;
            // When not connected, the disconnect is skipped but the done delay still applies.
            if (socket.Connected)
            {
                socket.Shutdown(SocketShutdown.Both);
                doneEvent.Reset();
                // Passing false means the socket is not reused after the disconnect.
                socket.BeginDisconnect(false, new AsyncCallback(disconnectionFinished), socket);
                try
                {
                    int time = int.Parse(ConnectionParams[TcpDisconnectionTimeout]);
                    while (time >= 0)
                    {
                        if (doneEvent.WaitOne(100))
                            break;
                        time = time - 100;
                        Thread.Sleep(0);
                    }
                    if (time < 0)
                        RaiseComException(string.Format(rsDisconnectionTimeoutExpired, ConnectionParams[TcpDisconnectionTimeout]), false, ComException.ComExceptionKind.CanNotCloseChannel);
                    // Dropping the reference makes getConnected report false.
                    socket = null;
                }
                catch (Exception e)
                {
                    if (socket.Connected)
                        socket.Close();
                    socket = null;
                    throw e;
                }
            }
            int doneDelay = int.Parse(ConnectionParams[TcpDoneDelay]);
            if (doneDelay != 0)
            {
                ShowProgress(string.Format(rsDelayAfterClose, ConnectionParams[TcpDoneDelay]));
                Thread.Sleep(doneDelay);
            }
        }
        ///<summary>Returns whether the port is open or not</summary>
        protected override bool getConnected()
        {
            try
            {
                // Any exception from the socket reads as not connected.
                return (socket != null) && (socket.Connected);
            }
            catch
            {
                return false;
            }
        }
        ///<summary>Returns an informational string indicating the connection parameters of the port</summary>
        protected override string getParamsInfo()
        {
            return string.Format("{0}:{1}", ConnectionParams[TcpAddress], ConnectionParams[TcpPort]);
        }
        ///<summary>Sends data to the Ethernet Port</summary>
        ///<param name="data">Data to be sent</param>
        protected override void sendData(ByteBuffer data)
        {
            try
            {
                // Socket errors become a ComException through RaiseComException. Other exceptions
                // propagate as they are.
                socket.Send((byte[])data);
            }
            catch (SocketException e)
            {
                RaiseComException(e.Message);
            }
        }
        ///<summary>Sends data to the port and waits the response</summary>
        ///<param name="data">Data to send</param>
        protected override void sendDataAndWait(ByteBuffer data)
        {
            // Order matters: waiting begins, then the request goes out, then the first receive is
            // posted, and waitingLoop blocks until a callback calls endWaiting.
            this.beginWaiting();                //cim: WAITING
            this.sendData(data);				//cim: GIVEDATA
            this.socket.BeginReceive(this.buffer, 0, bufferSize, SocketFlags.None, new AsyncCallback(this.dataReceived), this.socket);
            this.waitingLoop();
        }

        private void dataReceived(IAsyncResult result)
        {
            // Runs on a callback thread. The outer catch swallows anything other than
            // SocketException, so such errors never reach the waiting thread.
            try
            {
                try
                {
                    Socket temp = (Socket)result.AsyncState;
                    // Zero bytes means the peer closed the connection. No further receive is
                    // posted, and nothing here ends the wait.
                    int sz = temp.EndReceive(result);
                    if (sz > 0)
                    {
                        this.safeAddDataReceived(this.buffer, 0, sz);
                        this.safeAddBytesToDisplay(this.buffer, 0, sz);
                        if (this.receiving && sz > 0)
                        {
                            this.displayBytes(Communicator.ByteFlowDirection.Input);
                            this.checkEcho();
                            this.endDataWaiting();
                            this.safeAddBytesReceivedCount(sz);
                        }
                        // terminateWaiting decides from dataRecv whether the response is complete.
                        // Otherwise the same buffer is posted again for the next chunk.
                        if (this.terminateWaiting(this.dataRecv))
                            this.endWaiting();
                        else
                            temp.BeginReceive(this.buffer, 0, bufferSize, SocketFlags.None, new AsyncCallback(this.dataReceived), temp);
                    }
                }
                catch (SocketException e)
                {
                    // A socket error ends the wait and passes along its message.
                    this.endWaiting(e.Message);
                }
            }
            catch
            {
            }
        }

        private static string rsEthernetLine
        {
            get { return rm.GetString("EthernetLine"); }
        }

        private static string rsConnectionTimeoutExpired
        {
            get { return rm.GetString("ConnectionTimeoutExpired"); }
        }

        private static string rsDisconnectionTimeoutExpired
        {
            get { return rm.GetString("DisconnectionTimeoutExpired"); }
        }

        private static string rsDelayAfterOpen
        {
            get { return rm.GetString("DelayAfterOpen"); }
        }

        private static string rsDelayAfterClose
        {
            get { return rm.GetString("DelayAfterClose"); }
        }

        private static string rsErrorSocketConnecting
        {
            get { return rm.GetString("ErrorSocketConnecting"); }
        }

        /// <summary>
        /// Each rs* property looks up its string by key on every read.
        /// </summary>
        private static ResourceManager rm = new ResourceManagerEx("SelmeVia.Communication.TCPCommunicator");

        private void connectionFinished(IAsyncResult result)
        {
            // This is a background thread! No return values through exception only!
            try
            {
                // Exceptions from EndConnect are swallowed, so the caller learns the outcome only
                // from socket.Connected.
                doneEvent.Set();
                Socket handler = (Socket)result.AsyncState;
                handler.EndConnect(result);
            }
            catch
            {
            }
        }

        private void disconnectionFinished(IAsyncResult result)
        {
            // This is a background thread! No return values through exception only!
            try
            {
                // Exceptions from EndDisconnect are swallowed. Only the timeout in closeChannel
                // reports a failed disconnect.
                doneEvent.Set();
                Socket handler = (Socket)result.AsyncState;
                handler.EndDisconnect(result);
            }
            catch
            {
            }
        }
        #endregion
    }
}
