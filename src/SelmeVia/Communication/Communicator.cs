/*
 * Drives a byte channel in a send-then-wait-for-reply style and reports its progress as text. A
 * subclass opens, closes and writes to the channel. Inside sendDataAndWait it feeds received bytes
 * through safeAddDataReceived and safeAddBytesReceivedCount, signals each data arrival with
 * endDataWaiting and completion with endWaiting, and can run waitingLoop to poll those flags. The
 * public WaitFor family stores a stop predicate and its parameters in shared fields and records
 * the sent bytes for echo removal. After the wait it returns the received bytes in the caller's
 * buffer. Progress, state, activity changes, message pumping and user termination all go through
 * optional delegates.
 */
using System;
using System.Collections.Specialized;
using System.Text;
using System.Threading;
using System.Resources;

namespace SelmeVia.Communication
{
    public abstract class Communicator
    {
        public static string rsUserTermination { get { return rm.GetString("CommunicationTerminated"); } }
        public static string rsNoResponse { get { return rm.GetString("NoResponse"); } }
        public static string rsCommunicationError { get { return rm.GetString("CommunicationError"); } }
        protected static string rsWaitingForAnswer { get { return rm.GetString("WaitingForAnswer"); } }
        protected static string rsReceiving { get { return rm.GetString("Receiving"); } }
        protected static string rsNoRespond { get { return rm.GetString("DeviceIsNotResponding"); } }
        protected static string rsTimeout { get { return rm.GetString("TimeoutExpired"); } }
        protected static string rsInvalidReply { get { return rm.GetString("ReplyIsInvalid"); } }
        private static string rsConnecting { get { return rm.GetString("Connecting"); } }
        private static string rsDisconnecting { get { return rm.GetString("Disconnecting"); } }
        private static string rsDisconnected { get { return rm.GetString("Disconnected"); } }
        private static string rsConnectedTo { get { return rm.GetString("ConnectedTo"); } }
        private static string rsDisconnectedFrom { get { return rm.GetString("DisconnectedFrom"); } }
        private static string rsUnknownDevice { get { return rm.GetString("Unknown"); } }
        private static string rsErrorDescription { get { return rm.GetString("CurrentSetup"); } }
           
        /// <summary>
        /// Keyed by the full type name. Each rs property above looks its string up again on every
        /// access.
        /// </summary>
        private static System.Resources.ResourceManager rm = new ResourceManagerEx(typeof(Communicator).FullName);

        /// <summary>
        /// Controls displayLine. None shows nothing. Hex and Dec show '|'-separated numbers in
        /// 16-byte rows. Chars shows 16-byte rows as text. Lines shows text split at the line
        /// separators.
        /// </summary>
        public enum ByteDisplayModes { None, Hex, Dec, Chars, Lines };
        public const ByteDisplayModes DefaultByteDisplayMode = ByteDisplayModes.Hex;

        protected enum ByteFlowDirection { Input, Output };

        /// <summary>
        /// Base value for GetDefaultStartReceiveTimeout and GetDefaultTimeout. It is also the
        /// initial Timeout.
        /// </summary>
        private const int defaultTimeout = 10000; // milisec
        private const int displayBytesLength = 16;
        /// <summary>
        /// A DisplayCycleCount of this value means waitingLoop never flushes a partial display row
        /// while it is waiting.
        /// </summary>
        private const int displayCycleCountWholeLine = 0;

        /// <summary>
        /// When set, checkEcho strips the bytes just sent from the front of the reply.
        /// </summary>
        public bool ClearEcho = true;
        public int SleepTime = 100; // millisec

        public String DeviceName = "";
        public int ReplyDelay = 300; // millisec

        /// <summary>
        /// Number of consecutive polling cycles without new data after which waitingLoop shows the
        /// bytes collected so far.
        /// </summary>
        public int DisplayCycleCount = displayCycleCountWholeLine;
        public bool DisplayTicks = false;

        /// <summary>
        /// Used only by the default-timeout methods; it does not scale Timeout itself.
        /// </summary>
        public double TimeoutScale = 1.0;
        /// <summary>
        /// Timeout bounds the whole wait. StartReceiveTimeout bounds the wait for the first data,
        /// and NextReceiveTimeout bounds each gap after data arrives. All are in milliseconds.
        /// </summary>
        public int Timeout = defaultTimeout;
        public int StartReceiveTimeout = 3000;
        public int NextReceiveTimeout = 3000;

        /// <summary>
        /// Only when this is set does running out of receive time end waitingLoop early.
        /// </summary>
        public bool CheckDataReceive = false;

        public bool CheckTimeout = true;
        public bool IgnoreNoResponse = false;
        /// <summary>
        /// When set, waitingLoop skips the user-termination check; Disconnect sets it for the
        /// duration of the close.
        /// </summary>
        public bool NoTerminateTest = false;

        public ByteDisplayModes ByteDisplayMode = DefaultByteDisplayMode;
        /// <summary>
        /// Used only in Lines display mode to split shown bytes into lines.
        /// </summary>
        public ByteBuffer OutputLineSeparator = new byte[] { 13, 10 }; // CR+LF
        public ByteBuffer InputLineSeparator = new byte[] { 13, 10 }; // CR+LF

        private NameValueCollection _ConnectionParams;
        private bool _Active = false;
        private bool _Connected = false;

        /// <summary>
        /// Each flag has its own lock for writes; the protected read properties read the fields
        /// without locking.
        /// </summary>
        private object waitingDoneLock = new object();
        private bool _waitingDone = false;

        private object dataWaitingDoneLock = new object();
        private bool _dataWaitingDone = false;

        private object waitingErrorLock = new object();

        private bool _receiving = false;

        private object bytesReceivedCountLock = new object();
        private int _bytesReceivedCount = 0;

        /// <summary>
        /// Also serves as its own lock object in every safe* helper that touches it.
        /// </summary>
        private ByteBuffer _dataRecv = new ByteBuffer();

        private ByteBuffer bytesToDisplay = new ByteBuffer();

        /// <summary>
        /// Copy of the last sent request. checkEcho compares the reply against it, and
        /// WaitForWithoutSend clears it so no echo is removed.
        /// </summary>
        private ByteBuffer dataSent = new ByteBuffer();

        /// <summary>
        /// Parameters read by the stop predicates below. WaitForX methods set them just before
        /// WaitFor, so only one wait can use them at a time.
        /// </summary>
        private byte[] waitingBytes;
        private char[] waitingChars;
        private int waitingLength;
        private string waitingStr;
        private string[] waitingList;

        /// <summary>
        /// Start point for the elapsed-time prefix shown when DisplayTicks is set.
        /// </summary>
        private int comStartTicks;
        private string waitingError;

        public TestTerminateProc OnTestTerminate;
        public ShowStrProc OnShowProgress;
        public ShowStrProc OnShowState;
        public NotifyEvent OnActivityChange;
        public NotifyEvent DoEvents;

        /// <summary>
        /// Predicate for the current wait; terminateWaiting calls it.
        /// </summary>
        private WaitingTerminateProc waitingTerminate;

        public NameValueCollection ConnectionParams { get { return _ConnectionParams; } }
        public bool Active { get { return _Active; } }
        public bool Connected { get { return getConnected(); } }

        protected bool waitingDone { get { return _waitingDone; } }
        protected bool dataWaitingDone { get { return _dataWaitingDone; } }
        protected bool receiving { get { return _receiving; } }
        protected int bytesReceivedCount { get { return _bytesReceivedCount; } }
        protected ByteBuffer dataRecv { get { return _dataRecv; } }

        protected abstract void fillConnectionParamsWithDefaultValues();
        protected abstract void closeChannel();
        protected abstract void openChannel();
        protected abstract void sendData(ByteBuffer data);
        protected abstract void sendDataAndWait(ByteBuffer data);

        /// <summary>
        /// The abstract fill method runs from the base constructor, before the subclass constructor
        /// body has run.
        /// </summary>
        public Communicator()
        {
            _ConnectionParams = new NameValueCollection();
            fillConnectionParamsWithDefaultValues();
            comStartTicks = Environment.TickCount;
        }

        protected virtual bool getConnected()
        {
            return _Connected;
        }

        /// <summary>
        /// Enumerating a NameValueCollection yields its keys, so this joins only the parameter
        /// names, e.g. "Port, BaudRate".
        /// </summary>
        protected virtual string getParamsInfo()
        {
            string s = "";
            foreach (string s2 in ConnectionParams)
            {
                if (s.Length > 0)
                    s += ", ";
                s += s2;
            }
            return s;
        }

        /// <summary>
        /// With no predicate stored, a wait never ends on data content.
        /// </summary>
        protected bool terminateWaiting(ByteBuffer receivedData)
        {
            if (waitingTerminate == null) return false;
            else return waitingTerminate(receivedData);
        }

        /// <summary>
        /// Resets error and both flags. Called before a wait starts, otherwise a done flag left
        /// from the previous wait would end waitingLoop at once.
        /// </summary>
        protected void beginWaiting()
        {
            safeSetWaitingError(null);
            safeSetWaitingDone(false);
            safeSetDataWaitingDone(false);
        }

        /// <summary>
        /// The error is stored before the done flag, so waitingLoop sees the error as soon as it
        /// sees completion.
        /// </summary>
        protected void endWaiting(string error)
        {
            safeSetWaitingError(error);
            safeSetWaitingDone(true);
        }

        protected void endWaiting()
        {
            endWaiting(null);
        }

        protected void endDataWaiting()
        {
            safeSetDataWaitingDone(true);
        }

        protected void safeAddBytesReceivedCount(int receivedCount)
        {
            lock (bytesReceivedCountLock)
            {
                _bytesReceivedCount += receivedCount;
            }
        }

        protected void safeClearBytesReceivedCount()
        {
            lock (bytesReceivedCountLock)
            {
                _bytesReceivedCount = 0;
            }
        }

        protected void safeAddDataReceived(byte[] dataReceived, int offset, int count)
        {
            lock (dataRecv)
                dataRecv.Add(dataReceived, offset, count);
        }

        protected void safeAddDataReceived(byte[] dataReceived)
        {
            safeAddDataReceived(dataReceived, 0, dataReceived.Length);
        }

        protected void safeAddBytesToDisplay(byte[] bytes, int offset, int count)
        {
            lock (bytesToDisplay)
                bytesToDisplay.Add(bytes, offset, count);
        }

        protected void safeAddBytesToDisplay(byte[] bytes)
        {
            safeAddBytesToDisplay(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// If the reply starts with exactly the sent bytes, they are removed. For example, sent
        /// "AT\r" and received "AT\rOK" leaves "OK". A reply that does not start with them is left
        /// as is.
        /// </summary>
        protected void checkEcho()
        {
            if (ClearEcho && (dataSent.Count > 0))
                lock (dataRecv)
                    if (dataRecv.IndexOf(dataSent) == 0)
                        dataRecv.RemoveRange(dataSent.Count);
        }

        /// <summary>
        /// All split pieces except the last are shown. The last piece is shown only when all is set
        /// or when it is a full 16-byte row outside Lines mode. Otherwise the shown bytes are
        /// removed and the rest waits for more data. For example, in Hex mode, if Split returns
        /// rows of 16, 16 and 8 bytes, two rows are shown, 32 bytes are removed and 8 remain.
        /// </summary>
        protected void displayBytes(ByteFlowDirection flowDirection, bool all)
        {
            lock (bytesToDisplay)
            {
                if (bytesToDisplay.Count > 0)
                {
                    if (ByteDisplayMode == ByteDisplayModes.None)
                    {
                        bytesToDisplay.Clear();
                        return;
                    }
                    else
                    {
                        ByteBuffer[] items;
                        if (ByteDisplayMode == ByteDisplayModes.Lines)
                            if (flowDirection == ByteFlowDirection.Output)
                                items = bytesToDisplay.Split(OutputLineSeparator, true);
                            else
                                items = bytesToDisplay.Split(InputLineSeparator, true);
                        else
                            items = bytesToDisplay.Split(displayBytesLength);

                        int processedCount = 0;
                        for (int i = 0; i < items.Length - 1; i++)
                        {
                            displayLine(flowDirection, items[i]);
                            processedCount += items[i].Count;
                        }

                        if (all || ((ByteDisplayMode != ByteDisplayModes.Lines) && (items[items.Length - 1].Count == displayBytesLength)))
                        {
                            displayLine(flowDirection, items[items.Length - 1]);
                            bytesToDisplay.Clear();
                        }
                        else
                        {
                            bytesToDisplay.RemoveRange(processedCount);
                        }
                    }
                }
            }
        }

        protected void displayBytes(ByteFlowDirection flowDirection)
        {
            displayBytes(flowDirection, false);
        }

        /// <summary>
        /// Exceptions from the handler are swallowed, so a display failure cannot abort
        /// communication.
        /// </summary>
        protected void showState(string msg)
        {
            if (OnShowState != null)
                try
                {
                    OnShowState(msg);
                }
                catch
                {
                }
        }

        /// <summary>
        /// Polls every SleepTime ms until endWaiting marks completion or Timeout is used up; with
        /// Timeout 10000 and SleepTime 100 that is about 100 cycles. Elapsed time is taken as an
        /// absolute value, so a TickCount wrap still counts down. Each data signal resets the
        /// receive budget to NextReceiveTimeout and clears the data flag. After the loop, remaining
        /// bytes are shown, a stored error is raised, and then, if CheckTimeout is set, an expired
        /// wait raises one of two timeout kinds depending on whether any data arrived.
        /// </summary>
        protected void waitingLoop()
        {
            showState(rsWaitingForAnswer);
            int displayCycles = 0;
            int timeout = Timeout;
            int receiveTimeout = StartReceiveTimeout;
            int prevTicks = Environment.TickCount;
            while (!waitingDone && (timeout > 0))
            {
                if (!NoTerminateTest && TestTerminate())
                {
                    // RaiseComException throws, so this leaves the loop.
                    RaiseComException(rsUserTermination, false, ComException.ComExceptionKind.UserTerminate);
                }

                Thread.Sleep(SleepTime);
                doEvents();

                int curTicks = Environment.TickCount;
                int elapsed = curTicks - prevTicks;
                if (elapsed < 0) elapsed = -elapsed;
                if (!waitingDone) timeout -= elapsed;
                if (!dataWaitingDone) receiveTimeout -= elapsed;
                prevTicks = curTicks;

                if (CheckDataReceive && (receiveTimeout <= 0))
                    // timeout
                    break;

                if (dataWaitingDone)
                {
                    displayCycles = 0;
                    showState(rsReceiving);
                }
                else
                    displayCycles++;
                if ((DisplayCycleCount != displayCycleCountWholeLine) && (displayCycles == DisplayCycleCount))
                    displayBytes(ByteFlowDirection.Input, true);

                if (dataWaitingDone)
                {
                    receiveTimeout = NextReceiveTimeout;
                    safeSetDataWaitingDone(false);
                }

            }

            displayBytes(ByteFlowDirection.Input, true);

            if (waitingError != null)
                RaiseComException(waitingError, true, ComException.ComExceptionKind.Unknown);

            if (CheckTimeout)
            {
                if ((CheckDataReceive && (receiveTimeout <= 0)) || !waitingDone)
                {
                    if (dataRecv.Count > 0)
                        RaiseComException(String.Format(rsTimeout, NextReceiveTimeout) + " " + rsInvalidReply, true, ComException.ComExceptionKind.TimeoutWithData);
                    else
                        RaiseComException(String.Format(rsTimeout, StartReceiveTimeout) + " " + rsNoRespond, true, ComException.ComExceptionKind.TimeoutWithoutData);
                }
            }
        }

        #region default timeouts

        /// <summary>
        /// With TimeoutScale 1.5 and ReplyDelay 300 this gives 15300 ms, and GetDefaultTimeout
        /// gives 30300 ms. Subclasses may override both using the lengths.
        /// </summary>
        public virtual int GetDefaultStartReceiveTimeout(int dataLength, int replyLength)
        {
            return (int)(defaultTimeout * TimeoutScale) + ReplyDelay;
        }

        public virtual int GetDefaultTimeout(int dataLength, int replyLength)
        {
            return (int)((2 * defaultTimeout) * TimeoutScale) + ReplyDelay;
        }

        #endregion

        #region public interface

        /// <summary>
        /// Connected becomes true only after openChannel returns. ComException passes through
        /// unchanged; any other exception is reported and rethrown as CanNotOpenChannel. Active is
        /// reset in both cases.
        /// </summary>
        public void Connect()
        {
            try
            {
                showState(rsConnecting);
                setActive(true);
                try
                {
                    ShowProgress(rsConnecting);
                    safeClearBytesToDisplay();
                    openChannel();
                    _Connected = true;
                    ShowProgress(rsConnectedTo + ' ' + getParamsInfo());
                    showState(rsConnectedTo + ' ' + getParamsInfo());
                }
                finally
                {
                    setActive(false);
                }
            }
            catch (ComException e)
            {
                showState(rsDisconnected);
                throw e;
            }
            catch (Exception e)
            {
                showState(rsDisconnected);
                ShowProgress(e.Message);
                throw new ComException(e.Message, ComException.ComExceptionKind.CanNotOpenChannel);
            }
        }

        /// <summary>
        /// Termination checks are suppressed while closing and restored in finally. On failure the
        /// state text goes back to "connected", Connected stays true, and non-Com exceptions are
        /// rethrown without wrapping, unlike Connect.
        /// </summary>
        public void Disconnect()
        {
            try
            {
                bool oldNoTerminateTest = NoTerminateTest;
                NoTerminateTest = true;
                showState(rsDisconnecting);
                setActive(true);
                try
                {
                    ShowProgress(rsDisconnecting);
                    safeClearBytesToDisplay();
                    closeChannel();
                    _Connected = false;
                    ShowProgress(rsDisconnectedFrom + " " + getParamsInfo());
                    showState(rsDisconnected);

                }
                finally
                {
                    NoTerminateTest = oldNoTerminateTest;
                    setActive(false);
                }
            }
            catch (ComException e)
            {
                showState(rsConnectedTo + " " + getParamsInfo());
                throw e;
            }
            catch (Exception e)
            {
                showState(rsConnectedTo + " " + getParamsInfo());
                ShowProgress(e.Message);
                throw e;
            }
        }

        public string GetInfo()
        {
            return getParamsInfo();
        }

        /// <summary>
        /// Throws in both branches. With addDescription, the resource format gets the device name
        /// as its first argument and the parameter names as its second. A null DeviceName is
        /// replaced by the "unknown" text, but an empty one is kept.
        /// </summary>
        public void RaiseComException(string msg, bool addDescription, ComException.ComExceptionKind kind)
        {
            if (addDescription)
            {
                String deviceName;
                if (DeviceName == null) deviceName = rsUnknownDevice;
                else deviceName = DeviceName;
                String error = "(" + String.Format(rsErrorDescription, deviceName, getParamsInfo()) + ")";
                ShowProgress(msg + " " + error);
                throw new ComException(msg + " " + error, kind);
            }
            else
            {
                ShowProgress(msg);
                throw new ComException(msg, kind);
            }
        }

        public void RaiseComException(string msg)
        {
            RaiseComException(msg, false, ComException.ComExceptionKind.Unknown);
        }

        public void RefreshState()
        {
            if (Connected)
                showState(rsConnectedTo + " " + getParamsInfo());
            else
                showState(rsDisconnected);
        }

        public void ShowProgress(string msg)
        {
            if (OnShowProgress != null)
                try
                {
                    OnShowProgress(msg);
                }
                catch
                {
                }
        }

        public bool TestTerminate()
        {
            if (OnTestTerminate == null) return false;
            else return OnTestTerminate();
        }

        /// <summary>
        /// Pending input bytes are flushed to the display first, so the outgoing line appears after
        /// them. No reply is awaited.
        /// </summary>
        public void Send(ByteBuffer data)
        {
            setActive(true);
            try
            {
                displayBytes(ByteFlowDirection.Input, true);
                safeAddBytesToDisplay(data);
                displayBytes(ByteFlowDirection.Output, true);

                if (WaitBeforeSend > 0)
                {
                    Thread.Sleep(WaitBeforeSend);
                }
                sendData(data);
            }
            finally
            {
                showState(rsConnectedTo + " " + getParamsInfo());
                setActive(false);
            }
        }

        /// <summary>
        /// Display is switched off during the pause and restored in finally. Unlike waitingLoop,
        /// this checks TestTerminate even when NoTerminateTest is set. A zero or negative time
        /// returns at once, and the pause is rounded up to whole SleepTime steps.
        /// </summary>
        public void Wait(int miliseconds)
        {
            ByteDisplayModes oldMode = ByteDisplayMode;
            ByteDisplayMode = ByteDisplayModes.None;
            try
            {
                int waitTime = miliseconds;

                int prevTicks = Environment.TickCount;
                while (waitTime > 0)
                {
                    if (TestTerminate())
                    {
                        RaiseComException(rsUserTermination, false, ComException.ComExceptionKind.UserTerminate);
                    }

                    Thread.Sleep(SleepTime);
                    doEvents();

                    int curTicks = Environment.TickCount;
                    int elapsed = curTicks - prevTicks;
                    if (elapsed < 0) elapsed = -elapsed;
                    waitTime -= elapsed;
                    prevTicks = curTicks;
                }
            }
            finally
            {
                ByteDisplayMode = oldMode;
            }
        }

        public int WaitBeforeSend = 0;

        /// <summary>
        /// data is both the request and the result. Afterwards it holds every byte in dataRecv,
        /// even if sendDataAndWait threw. The received buffer is cleared before sending, so earlier
        /// leftovers are not mixed into the reply.
        /// </summary>
        public void WaitFor(ByteBuffer data, WaitingTerminateProc waitingTerminateProc)
        {
            setActive(true);
            try
            {
                if (data.Count > 0)
                {
                    safeClearBytesToDisplay();
                    safeAddBytesToDisplay(data);
                    displayBytes(ByteFlowDirection.Output, true);
                }
                waitingTerminate = waitingTerminateProc;
                dataSent.Clear();
                dataSent.Add(data);
                safeClearDataReceived();
                safeClearBytesToDisplay();
                _receiving = true;
                try
                {
                    if (WaitBeforeSend > 0)
                    {
                        Thread.Sleep(WaitBeforeSend);
                    }
                    sendDataAndWait(data);
                }
                finally
                {
                    _receiving = false;
                    data.Clear();
                    data.Add(dataRecv, 0, dataRecv.Count);
                    // Only the counted bytes are dropped from dataRecv; bytes beyond
                    // bytesReceivedCount stay for a later WaitForWithoutSend.
                    safeRemoveDataReceived(bytesReceivedCount);
                    safeClearBytesReceivedCount();
                }

                if ((data.Count == 0) && !IgnoreNoResponse)
                    ShowProgress(rsNoResponse);
            }
            finally
            {
                showState(rsConnectedTo + " " + getParamsInfo());
                setActive(false);
            }
        }

        /// <summary>
        /// Unlike WaitFor, this appends to data instead of replacing it, and dataRecv is not
        /// cleared first, so leftover bytes at its front come out first. Only the first
        /// bytesReceivedCount bytes are taken.
        /// </summary>
        public void WaitForWithoutSend(ByteBuffer data, WaitingTerminateProc waitingTerminateProc)
        {
            setActive(true);
            try
            {
                waitingTerminate = waitingTerminateProc;
                dataSent.Clear();
                _receiving = true;
                try
                {
                    ByteBuffer empty = new ByteBuffer();
                    sendDataAndWait(empty);
                }
                finally
                {
                    _receiving = false;
                    data.Add(dataRecv, 0, bytesReceivedCount);
                    safeRemoveDataReceived(bytesReceivedCount);
                    safeClearBytesReceivedCount();
                }

                if ((data.Count == 0) && !IgnoreNoResponse)
                    ShowProgress(rsNoResponse);
            }
            finally
            {
                showState(rsConnectedTo + " " + getParamsInfo());
                setActive(false);
            }
        }

        /// <summary>
        /// The bytes are stored in a shared field that byteWaitingProc reads, so it must be set
        /// before WaitFor starts.
        /// </summary>
        public void WaitForByte(ByteBuffer data, byte[] byteSet)
        {
            waitingBytes = byteSet;
            WaitFor(data, byteWaitingProc);
        }

        public void WaitForByte(ByteBuffer data, byte value)
        {
            WaitForByte(data, new byte[] { value });
        }

        public void WaitForBytes(ByteBuffer data, byte[] bytes)
        {
            waitingBytes = bytes;
            WaitFor(data, bytesWaitingProc);
        }

        public void WaitForChar(ByteBuffer data, char[] charSet)
        {
            waitingChars = charSet;
            WaitFor(data, charWaitingProc);
        }

        public void WaitForChar(ByteBuffer data, char value)
        {
            WaitForChar(data, new char[] { value });
        }

        public void WaitForLength(ByteBuffer data, int l)
        {
            waitingLength = l;
            WaitFor(data, lengthWaitingProc);
        }

        public void WaitForStr(ByteBuffer data, string s)
        {
            waitingStr = s;
            WaitFor(data, strWaitingProc);
        }

        /// <summary>
        /// The text is split at every comma with no trimming, so "OK, ERROR" waits for "OK" or "
        /// ERROR". Each piece goes through ByteBuffer.Parse when it is checked.
        /// </summary>
        public void WaitForStrings(ByteBuffer data, string strList)
        {
            waitingList = strList.Split(',');
            WaitFor(data, listWaitingProc);
        }

        public void WaitForStrings(ByteBuffer data, params string[] stringList)
        {
            waitingList = stringList;
            WaitFor(data, listWaitingProc);
        }

        /// <summary>
        /// The predicate never matches and timeout errors are disabled, so this collects data for t
        /// ms unless endWaiting, or an expired receive budget with CheckDataReceive, ends it
        /// earlier. Both settings are restored in finally.
        /// </summary>
        public void WaitForTime(ByteBuffer data, int t)
        {
            int oldTimeout = Timeout;
            bool oldCheckTimeout = CheckTimeout;
            Timeout = t;
            CheckTimeout = false;
            try
            {
                WaitFor(data, timeWaitingProc);
            }
            finally
            {
                CheckTimeout = oldCheckTimeout;
                Timeout = oldTimeout;
            }
        }

        #endregion

        /// <summary>
        /// The predicates below are what terminateWaiting calls on the received buffer. Each
        /// returns true once its condition appears anywhere in that buffer.
        /// </summary>
        private bool lengthWaitingProc(ByteBuffer data)
        {
            return (data.Count >= waitingLength);
        }

        private bool listWaitingProc(ByteBuffer data)
        {
            foreach (String s in waitingList)
                if (data.IndexOf(ByteBuffer.Parse(s)) != -1) return true;
            return false;
        }

        private bool byteWaitingProc(ByteBuffer data)
        {
            foreach (byte item in waitingBytes)
            {
                if (data.IndexOf(item) != -1)
                    return true;
            }
            return false;
        }

        private bool bytesWaitingProc(ByteBuffer data)
        {
            return data.IndexOf(waitingBytes) != -1;
        }

        /// <summary>
        /// Each char is cast to byte, so only its low 8 bits are searched; '\n' searches for 10.
        /// </summary>
        private bool charWaitingProc(ByteBuffer data)
        {
            foreach (char item in waitingChars)
            {
                if (data.IndexOf((byte)item) != -1)
                    return true;
            }
            return false;
        }

        private bool strWaitingProc(ByteBuffer data)
        {
            return data.IndexOf(ByteBuffer.Parse(waitingStr)) != -1;
        }

        private bool timeWaitingProc(ByteBuffer data)
        {
            return false;
        }

        private void safeRemoveDataReceived(int count)
        {
            lock (dataRecv)
                dataRecv.RemoveRange(count);
        }

        /// <summary>
        /// Formats one row. In Hex mode, bytes 0x41 and 0x0D give "41|0D", and in Dec mode
        /// "065|013". Chars and Lines show "A#0D", with bytes below 32 escaped as '#' plus two hex
        /// digits. The elapsed time is prepended before the direction marker, so a row reads
        /// "&lt;&lt; " or "&gt;&gt; ", then the time, then the bytes.
        /// </summary>
        private void displayLine(ByteFlowDirection flowDirection, ByteBuffer line)
        {
            if ((ByteDisplayMode != ByteDisplayModes.None) && (line.Count > 0))
            {
                string s2 = "";
                for (int i = 0; i < line.Count; i++)
                {
                    if ((ByteDisplayMode == ByteDisplayModes.Chars) || (ByteDisplayMode == ByteDisplayModes.Lines))
                    {
                        if (line[i] >= 32)
                            s2 += (char)line[i];
                        else
                            s2 += '#' + line[i].ToString("X2");
                    }
                    else
                    {
                        if (s2.Length > 0)
                            s2 += '|';
                        if (ByteDisplayMode == ByteDisplayModes.Hex)
                            s2 += line[i].ToString("X2");
                        else
                            s2 += line[i].ToString().PadLeft(3, '0');
                    }
                }

                if (DisplayTicks)
                {
                    TimeSpan ts = TimeSpan.FromMilliseconds(Environment.TickCount - comStartTicks);
                    s2 = ts.ToString() + " " + s2;
                }

                if (flowDirection == ByteFlowDirection.Input)
                    s2 = "<< " + s2;
                else
                    s2 = ">> " + s2;

                ShowProgress(s2);
            }
        }

        private void safeClearBytesToDisplay()
        {
            lock (bytesToDisplay)
                bytesToDisplay.Clear();
        }

        private void safeClearDataReceived()
        {
            lock (dataRecv)
                dataRecv.Clear();
        }

        private void safeSetWaitingError(string error)
        {
            lock (waitingErrorLock)
                waitingError = error;
        }

        private void safeSetDataWaitingDone(bool value)
        {
            lock (dataWaitingDoneLock)
                _dataWaitingDone = value;
        }

        private void safeSetWaitingDone(bool value)
        {
            lock (waitingDoneLock)
                _waitingDone = value;
        }

        /// <summary>
        /// Notifies the handler on every set, even when the value is unchanged.
        /// </summary>
        private void setActive(bool active)
        {
            _Active = active;
            if (OnActivityChange != null)
                OnActivityChange();
        }

        private void doEvents()
        {
            if (DoEvents != null)
                DoEvents();
        }

    }

}
