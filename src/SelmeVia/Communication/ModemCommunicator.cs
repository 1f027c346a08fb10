/*
 * Drives an AT-command modem over a serial port as a Communicator. Connection settings are kept as
 * strings in ConnectionParams under the pn* names, and the typed properties parse them.
 * openChannel opens and configures the port, checks that the line is quiet, runs the init
 * commands, dials and then marks the carrier present. closeChannel hangs up, either with an escape
 * sequence and AT commands or through the HangUp handler, and then closes the port. Incoming bytes
 * arrive through the port's DataReceived event, are added to the shared receive buffer, and end
 * the current wait once its terminate test accepts them.
 */
using System;
using System.Text;
using System.IO.Ports;
using System.Threading;

namespace SelmeVia.Communication
{
  public class ModemCommunicator : Communicator
  {
    public const string pnComNumber = "ComNumber";
    public const string pnBaudRate = "BaudRate";
    public const string pnParity = "Parity";
    public const string pnDataBits = "DataBits";
    public const string pnStopBits = "StopBits";
    public const string pnNumber = "Number";
    public const string pnDialCount = "DialCount";
    public const string pnInitCommand = "InitCommand";
    public const string pnDialCommand = "DialCommand";
    public const string pnHangupCommand = "HangupCommand";

    /// <summary>
    /// ModemParamNames and DefaultParamValues are parallel arrays paired by index in
    /// fillConnectionParamsWithDefaultValues, so a new entry must go into both at the same
    /// position. Command values hold several AT commands separated by commas, which DoCommands,
    /// DoDial and DoHangup split apart and trim.
    /// </summary>
    public static string[] ModemParamNames = new string[] { pnComNumber, pnBaudRate, pnParity, pnDataBits,
                                                            pnStopBits, pnNumber, pnDialCount, pnInitCommand,
                                                            pnDialCommand, pnHangupCommand};
    public static string[] DefaultParamValues = new string[] {"", "9600", "None", "8", "One",
                                                              "", "1", 
                                                              "ATX0,ATE0", "ATDT", "+++, ATH0"};

    /// <summary>
    /// Reply tokens are passed to WaitForStrings as the texts to wait for. Callers then search the
    /// reply text for OK or CONNECT to decide whether the step succeeded.
    /// </summary>
    private const string coReplyOK = "OK";
    private const string coReplyConnect = "CONNECT";
    private const string coReplyError = "ERROR";
    private const string coReplyNoCarrier = "NO CARRIER";
    private const string coReplyNoDialTone = "NO DIALTONE";
    private const string coReplyBusy = "BUSY";

    /// <summary>
    /// Each rs property looks up its localized text on every read; the texts are shown through
    /// ShowProgress or carried in raised exceptions.
    /// </summary>
    private static System.Resources.ResourceManager rm = new ResourceManagerEx("SelmeVia.Communication.ModemCommunicator");

    public static string rsModemCommandFailed { get { return rm.GetString("ModemCommandFailed"); } }
    public static string rsDialingNumber { get { return rm.GetString("DialingNumber"); } }
    public static string rsSendingEsc { get { return rm.GetString("SendingEsc"); } }
    public static string rsHangingUp { get { return rm.GetString("HangingUp"); } }
    public static string rsExpectedAnswer { get { return rm.GetString("ExpectedAnswer"); } }
    public static string rsNotExpectedAnswer { get { return rm.GetString("NotExpectedAnswer"); } }
    public static string rsReceivedAnswer { get { return rm.GetString("ReceivedAnswer"); } }

    private static string rsModemInfo { get { return rm.GetString("ModemInfo"); } }
    private static string rsModem { get { return rm.GetString("Modem"); } }
    private static string rsModemInit { get { return rm.GetString("ModemInit"); } }
    private static string rsSettingDTR { get { return rm.GetString("SettingDTR"); } }
    private static string rsClearingDTR { get { return rm.GetString("ClearingDTR"); } }
    private static string rsSettingRTS { get { return rm.GetString("SettingRTS"); } }
    private static string rsClearingRTS { get { return rm.GetString("ClearingRTS"); } }
    private static string rsChangingBaudrate { get { return rm.GetString("ChangingBaudrateTo"); } }
    private static string rsChangingParity { get { return rm.GetString("ChangingParityTo"); } }
    private static string rsChangingStopBits { get { return rm.GetString("ChangingStopBitsTo"); } }
    private static string rsChangingDataBits { get { return rm.GetString("ChangingDatabitsTo"); } }
    private static string rsPhoneNumber { get { return rm.GetString("PhoneNumber"); } }
    private static string rsModemDisconnected { get { return rm.GetString("ModemDisconnected"); } }
    private static string rsAtempt { get { return rm.GetString("Atempt"); } }
    private static string rsConectFailed { get { return rm.GetString("ConectFailed"); } }
    private static string rsLineIsNotQuiet { get { return rm.GetString("LineIsNotQuiet"); } }

    private static string rsPortError { get { return rm.GetString("PortError"); } }

    /// <summary>
    /// Timeouts are in milliseconds. They cover the wait for an AT command answer, the guard pause
    /// before the escape sequence, the pause after hang-up, the wait for CONNECT, and the pause
    /// between dial attempts.
    /// </summary>
    private int _ModemAnswerTimeout = 4000;
    private int _EscapeTimeout = 1100;
    private int _HangupTimeout = 2000;
    private int _DialTimeout = 20000;
    private int _RedialTimeout = 10000;

    /// <summary>
    /// One port object is reused for every open, and its event handlers are attached only once, in
    /// the constructor.
    /// </summary>
    SerialPort comPort;
    // Indicates whether data carrier exists
    private bool _Carrier;
    /// <summary>
    /// The inactivity timer is one-shot, with its period set to Infinite, and is created lazily.
    /// The tick handler disposes it and sets the field back to null, so the next activity creates a
    /// new one.
    /// </summary>
    private System.Threading.Timer _InactivityTimer;
    private int _InactivityTimeout;
    /// <summary>
    /// _State tracks the connection phase. ResetInactivityTimer arms the timer only while the state
    /// is Connected.
    /// </summary>
    private ModemState _State;

    // As CDLProtocol reads the modem: states after DialingExecution count as a data session, and
    // Modem is the connection count a modem connection reports.
    public static class Status
    {
      public const ModemState DialingExecution = ModemState.Dial;
      public const int Modem = 1;
    }

    /// <summary>
    /// When one of these handlers is assigned, it replaces the built-in step. InitModem replaces
    /// running InitCommand, Dial replaces DoDial and HangUp replaces DoHangup.
    /// </summary>
    public ExecuteATCommandsHandler InitModem;
    public ExecuteATCommandsHandler Dial;
    public ExecuteATCommandsHandler HangUp;

    public ModemCommunicator()
    {
      // Create the serial port with basic settings
      comPort = new SerialPort();
      // dataReceived only asks for the bytes already buffered and treats a read timeout as a short
      // read.
      comPort.ReadTimeout = 0;

      // Attach a method to be called when there is data waiting in the port's buffer
      comPort.DataReceived += new SerialDataReceivedEventHandler(dataReceived);
      // Attach a method to be called when an error occurs in the port's buffer
      comPort.ErrorReceived += new SerialErrorReceivedEventHandler(errorReceived);
    }
    #region Properties

    public string PortName
    {
      // The port name is stored without its prefix. Setting "COM3" keeps "3" under ComNumber, and
      // the getter adds "COM" back; the setter drops exactly three leading characters.
      get { return "COM" + ConnectionParams[pnComNumber]; }
      set { ConnectionParams[pnComNumber] = value.Substring(3); }
    }
    /// <summary>
    /// The typed getters fall back to defaults on an empty value: BaudRate 0, Parity None, DataBits
    /// 8, StopBits One and DialCount 1. A malformed value throws from Int32.Parse or Enum.Parse.
    /// </summary>
    public int BaudRate
    {
      get
      {
        string s = ConnectionParams[pnBaudRate];
        if (String.IsNullOrEmpty(s))
          return 0;
        return Int32.Parse(s);
      }
      set { ConnectionParams[pnBaudRate] = value.ToString(); }
    }
    public Parity Parity
    {
      get
      {
        string s = ConnectionParams[pnParity];
        if (String.IsNullOrEmpty(s))
          return Parity.None;
        return (Parity)Enum.Parse(typeof(Parity), s);
      }
      set { ConnectionParams[pnParity] = value.ToString(); }
    }
    public int DataBits
    {
      get
      {
        string s = ConnectionParams[pnDataBits];
        if (String.IsNullOrEmpty(s))
          return 8;
        return Int32.Parse(s);
      }
      set { ConnectionParams[pnDataBits] = value.ToString(); }
    }
    public StopBits StopBits
    {
      get
      {
        string s = ConnectionParams[pnStopBits];
        if (String.IsNullOrEmpty(s))
          return StopBits.One;
        return (StopBits)Enum.Parse(typeof(StopBits), s);
      }
      set { ConnectionParams[pnStopBits] = value.ToString(); }
    }
    public string Number
    {
      get { return ConnectionParams[pnNumber]; }
      set { ConnectionParams[pnNumber] = value; }
    }
    public int DialCount
    {
      get
      {
        string s = ConnectionParams[pnDialCount];
        if (String.IsNullOrEmpty(s))
          return 1;
        return Int32.Parse(s);
      }
      set { ConnectionParams[pnDialCount] = value.ToString(); }
    }
    public string InitCommand
    {
      get { return ConnectionParams[pnInitCommand]; }
      set { ConnectionParams[pnInitCommand] = value; }
    }
    public string DialCommand
    {
      get { return ConnectionParams[pnDialCommand]; }
      set { ConnectionParams[pnDialCommand] = value; }
    }
    public string HangupCommand
    {
      get { return ConnectionParams[pnHangupCommand]; }
      set { ConnectionParams[pnHangupCommand] = value; }
    }
    public int ModemAnswerTimeout
    {
      get { return _ModemAnswerTimeout; }
      set { _ModemAnswerTimeout = value; }
    }
    public int EscapeTimeout
    {
      get { return _EscapeTimeout; }
      set { _EscapeTimeout = value; }
    }
    public int HangupTimeout
    {
      get { return _HangupTimeout; }
      set { _HangupTimeout = value; }
    }
    public int DialTimeout
    {
      get { return _DialTimeout; }
      set { _DialTimeout = value; }
    }
    public int RedialTimeout
    {
      get { return _RedialTimeout; }
      set { _RedialTimeout = value; }
    }
    public int InactivityTimeout
    {
      get { return _InactivityTimeout; }
      set { _InactivityTimeout = value; }
    }
    public ModemState State
    {
      get { return this._State; }
    }

    public event EventHandler InactivityTimeoutElapsed;

    #endregion

    #region overrides

    /// <summary>
    /// Each Change method compares the requested value with the port's current value, applies it to
    /// the port, stores it in ConnectionParams and returns true only when it changed. Only the baud
    /// rate change also calls RefreshState.
    /// </summary>
    public bool ChangeBaudrate(int baud)
    {
      if (baud != comPort.BaudRate)
      {
        ShowProgress(rsChangingBaudrate + " " + baud.ToString() + "...");
        comPort.BaudRate = baud;
        BaudRate = baud;
        RefreshState();
        return true;
      }
      return false;
    }
    public bool ChangeParity(string aParity)
    {
      // The string is an enum member name such as "Even". An unknown name throws here, before the
      // port or the settings change.
      Parity parity = (Parity)Enum.Parse(typeof(Parity), aParity);
      if (parity != comPort.Parity)
      {
        ShowProgress(rsChangingParity + " " + aParity + "...");
        comPort.Parity = parity;
        Parity = parity;
        return true;
      }
      return false;
    }
    public bool ChangeStopBits(string aStopBits)
    {
      StopBits stopBits = (StopBits)Enum.Parse(typeof(StopBits), aStopBits);
      if (stopBits != comPort.StopBits)
      {
        ShowProgress(rsChangingStopBits + " " + aStopBits + "...");
        comPort.StopBits = stopBits;
        StopBits = stopBits;
        return true;
      }
      return false;
    }
    public bool ChangeDataBits(int dataBits)
    {
      if (dataBits != comPort.DataBits)
      {
        ShowProgress(rsChangingDataBits + " " + dataBits.ToString() + "...");
        comPort.DataBits = dataBits;
        DataBits = dataBits;
        return true;
      }
      return false;
    }
    public void SetDTR(bool value)
    {
      // Does nothing while no carrier is flagged. During openChannel, before the flag is set, DTR
      // and RTS are raised directly on the port instead.
      if (!Connected)
        return;
      if (value)
        ShowProgress(rsSettingDTR);
      else
        ShowProgress(rsClearingDTR);
      comPort.DtrEnable = value;
    }
    public void SetRTS(bool value)
    {
      if (!Connected)
        return;
      if (value)
        ShowProgress(rsSettingRTS);
      else
        ShowProgress(rsClearingRTS);
      comPort.RtsEnable = value;
    }

    public override int GetDefaultStartReceiveTimeout(int dataLength, int replyLength)
    {
      // The start timeout covers only sending the request, while the full timeout covers request
      // plus reply. Both are scaled by TimeoutScale and then have ReplyDelay added.
      return (int)(getCommunicationTime(dataLength) * TimeoutScale) + ReplyDelay;
    }
    public override int GetDefaultTimeout(int dataLength, int replyLength)
    {
      return (int)(getCommunicationTime(dataLength + replyLength) * TimeoutScale) + ReplyDelay;
    }
    #endregion
    #region virtuals

    protected override void fillConnectionParamsWithDefaultValues()
    {
      // Adds each parameter name with the default value at the same index.
      for (int i = 0; i < ModemParamNames.Length; i++)
        ConnectionParams.Add(ModemParamNames[i], DefaultParamValues[i]);
    }

    /// <summary>
    /// The order matters: port settings go in before Open, the line must be quiet before the init
    /// commands, and dialing follows init. If any step throws, the finally block closes the port
    /// because the carrier is still unset, and the exception propagates.
    /// </summary>
    protected override void openChannel()
    {
      try
      {
        _State = ModemState.OpenPort;
        comPort.PortName = this.PortName;
        comPort.BaudRate = this.BaudRate;
        comPort.Parity = this.Parity;
        comPort.DataBits = this.DataBits;
        comPort.StopBits = this.StopBits;
        comPort.WriteTimeout = 2000;

        // Open the port for communications
        comPort.Open();
        comPort.DtrEnable = true;
        comPort.RtsEnable = true;

        CheckLineQuiet(1000);

        OnInitModem();

        _State = ModemState.Dial;
        if (Dial != null)
          Dial(this);
        else
          DoDial();
        // After CONNECT, waits for the first 100 ms slice with no incoming bytes. It fails if data
        // keeps arriving for 5 s.
        CheckLineQuiet(5000);
        _State = ModemState.Connected;
        _Carrier = true;
      }
      finally
      {
        if (!_Carrier)
          comPort.Close();
      }
    }
    private void OnInitModem()
    {
      _State = ModemState.Init;
      ShowProgress(rsModemInit);
      SetDTR(true);
      SetRTS(true);

      if (InitModem != null)
        InitModem(this);
      else
        DoCommands(InitCommand);
    }
    /// <summary>
    /// A command starting with ATD, or the last command while no carrier is up, gets the number and
    /// a carriage return appended and must be answered with CONNECT. Other commands go through
    /// DoCommand and must be answered with OK. For example, "ATX0,ATDT" sends ATX0, then ATDT
    /// followed by the number.
    /// </summary>
    private void DoDial()
    {
      string[] commands;
      if (String.IsNullOrEmpty(DialCommand))
        commands = new string[] { "ATD" };
      else
        commands = DialCommand.Split(new char[] { ',' });


      int oldStartReceiveTimeout = StartReceiveTimeout;
      // The dial timeout replaces both timeouts for the dial. Only StartReceiveTimeout is restored
      // afterwards, and only when no attempt throws.
      Timeout = DialTimeout;
      StartReceiveTimeout = DialTimeout;

      // Makes up to DialCount attempts and waits RedialTimeout between them. After the last failed
      // attempt, or on user termination, it closes the channel and rethrows. A DialCount of 0
      // sends no dial at all.
      for (int attempt = 1; attempt <= DialCount; attempt++)
      {
        try
        {
          string s = rsDialingNumber + ' ' + Number;
          if (DialCount > 0)
            s += " (" + rsAtempt + ' ' + attempt.ToString() + ')';
          ShowProgress(s);

          for (int i = 0; i < commands.Length; i++)
          {
            string cmd = commands[i].Trim();
            if (cmd.StartsWith("ATD", StringComparison.InvariantCultureIgnoreCase) || (!_Carrier && i == (commands.Length - 1)))
            {
              // last command – handle NO CARRIERS etc
              ByteBuffer recv = new ByteBuffer(cmd + Number + '\r');
              this.WaitForStrings(recv, coReplyConnect, coReplyNoCarrier, coReplyNoDialTone, coReplyBusy, coReplyError);
              if (!recv.ToString().Contains(coReplyConnect))
                RaiseComException(rsConectFailed, true, ComException.ComExceptionKind.Unknown);              
            }
            else
              DoCommand(cmd);
          }
        }
        catch (Exception exc)
        {
          if (TestTerminate() || attempt >= DialCount)
          {
            closeChannel();
            throw exc;
          }
          Wait(RedialTimeout);
          continue;
        }
        // The break after a successful attempt stops further retries.
        break;
      }
      StartReceiveTimeout = oldStartReceiveTimeout;
    }

    /// <summary>
    /// After the handler or DoHangup, drops DTR and waits HangupTimeout. The finally block closes
    /// the port, pauses 500 ms and returns to Idle even if the hang-up threw.
    /// </summary>
    protected override void closeChannel()
    {
      try
      {
        if (HangUp != null)
        {
          _State = ModemState.HangUp;
          HangUp(this);
          this._Carrier = false;
        }
        else
          DoHangup();
        SetDTR(false);
        Wait(HangupTimeout);
        ShowProgress(rsModemDisconnected);
      }
      finally
      {
        _State = ModemState.ClosePort;
        comPort.Close();
        System.Threading.Thread.Sleep(500);
        _State = ModemState.Idle;
      }
    }
    private void DoHangup()
    {
      string[] commands;
      ByteBuffer buf;
      int oldStartReceiveTimeout, i;

      // The first command is always treated as the escape sequence and the rest as ordinary AT
      // commands. The default "+++, ATH0" sends "+++" and then "ATH0".
      if (String.IsNullOrEmpty(HangupCommand))
        commands = new string[] { "+++", "ATH" };
      else
        commands = HangupCommand.Split(new char[] { ',' });

      if (_Carrier)
      {
        try
        {
          // The carrier is cleared before the escape attempt, so a failed escape still leaves the
          // connection reported as down.
          this._Carrier = false;
          _State = ModemState.Escape;
          ShowProgress(rsSendingEsc);
          Wait(_EscapeTimeout);
          // The escape sequence is sent without a carriage return, after the EscapeTimeout guard
          // pause.
          buf = new ByteBuffer(commands[0].Trim());

          Timeout = this.ModemAnswerTimeout;
          this.WaitForStrings(buf, coReplyOK, coReplyError);
        }
        catch (Exception exc)
        {
          ShowProgress(exc.Message);
        }
      }

      _State = ModemState.HangUp;
      oldStartReceiveTimeout = StartReceiveTimeout;
      // Hang-up commands get a fixed 1 s start-of-reply timeout. Their failures, like escape
      // failures, are only shown through ShowProgress and not rethrown.
      StartReceiveTimeout = 1000;
      try
      {
        ShowProgress(rsHangingUp);
        for (i = 1; i < commands.Length; i++)
          DoCommand(commands[i].Trim());
      }
      catch (Exception exc)
      {
        ShowProgress(exc.Message);
      }      
      StartReceiveTimeout = oldStartReceiveTimeout;
    }

    protected override bool getConnected()
    {
      return _Carrier;
    }

    protected override string getParamsInfo()
    {
      return rsPhoneNumber + ' ' + this.Number.ToString() + ", " + this.PortName +
        ", " + BaudRate.ToString() + ", " + DataBits.ToString() + ", " + StopBits.ToString();
    }
    #endregion

    #region AT commands
    /// <summary>
    /// On entry aAnswer holds the expected text, and on return it holds the raw reply. aCommand is
    /// sent as given, with no carriage return added. A timeout after some data has arrived counts
    /// as a reply, while other ComExceptions propagate. The result says whether the reply contains
    /// the trimmed expected text, so a null or empty expectation yields true.
    /// </summary>
    public bool ExecuteCommand(string aCommand, ref string aAnswer)
    {
      string expected = aAnswer;
      if (expected == null)
        expected = "";
      aAnswer = null;

      ByteBuffer command = new ByteBuffer(aCommand);
      try
      {
        WaitFor(command, new WaitingTerminateProc(WaitForATResponse));
      }
      catch (ComException exc)
      {
        if (exc.Kind != ComException.ComExceptionKind.TimeoutWithData)
          throw exc;
      }

      aAnswer = command.ToString();
      return aAnswer.Contains(expected.Trim());
    }
    /// <summary>
    /// A reply is complete in two cases. The first is at least 6 bytes that start and end with CR
    /// LF, such as CR LF OK CR LF. The second is at least 4 bytes ending in CR LF, with two or more
    /// bytes above space before the final LF; for example, "OK" plus CR LF is 4 bytes with 'O' and
    /// 'K' counted, so it completes.
    /// </summary>
    private bool WaitForATResponse(ByteBuffer aData)
    {
      int len = aData.Count;
      if (len >= 6 && aData[0] == 13 && aData[1] == 10 && aData[len - 2] == 13 && aData[len - 1] == 10)
        return true; //OK\r\n

      if (len >= 4 && aData[len - 2] == 13 && aData[len - 1] == 10)
      {
        int cnt = 0;
        for (int i = 0; i < (len - 1); i++)
          if (aData[i] > ' ')
          {
            cnt++;
            if (cnt >= 2) return true;
          }
      }
      return false;
    }
    #endregion

    // ==============
    // PRIVATE METHOD
    // ==============

    #region Predavani dat

    private void CheckLineQuiet(int aTimeout)
    {
      // User termination is checked between the 100 ms slices, so it is noticed within about one
      // slice.
      int end = Environment.TickCount + aTimeout;
      while (Environment.TickCount <= end)
      {
        if (TestTerminate())
          RaiseComException(rsUserTermination, false, ComException.ComExceptionKind.UserTerminate);
        ByteBuffer buf = new ByteBuffer();
        WaitForTime(buf, 100);
        if (buf.Count == 0) return;
      }

      RaiseComException(rsLineIsNotQuiet, true, ComException.ComExceptionKind.Unknown);
    }
    private void DoCommands(string aCommands)
    {
      // An empty list sends nothing. Any command not answered with OK throws and skips the rest of
      // the list.
      if (String.IsNullOrEmpty(aCommands))
        return;
      string[] cmds = aCommands.Split(new char[] { ',' });
      this.Timeout = ModemAnswerTimeout;
      foreach (string cmd in cmds)
      {
        if (TestTerminate())
          RaiseComException(rsUserTermination, false, ComException.ComExceptionKind.UserTerminate);
        DoCommand(cmd.Trim());
      }
    }
    private void DoCommand(string aCommand)
    {
      // A carriage return is appended. NO CARRIER and ERROR also end the wait, and any reply
      // without OK raises an exception that names the command.
      ByteBuffer buf = new ByteBuffer(aCommand + '\r');
      this.WaitForStrings(buf, coReplyOK, coReplyError, coReplyNoCarrier);
      if (!buf.ToString().Contains(coReplyOK))
        RaiseComException(rsModemCommandFailed + " (" + aCommand + ')', true, ComException.ComExceptionKind.Unknown);
    }

    void errorReceived(object sender, SerialErrorReceivedEventArgs e)
    {
      // A port error ends the current wait with a message that includes the error type.
      endWaiting(rsPortError + " (" + e.EventType.ToString() + ')');
    }

    protected override void sendData(ByteBuffer data)
    {
      // An empty buffer is not written and does not reset the inactivity timer. Port exceptions
      // from Write are raised again as ComException.
      if (data.Count > 0)
      {
        try
        {
          ResetInactivityTimer();
          // The following locks ensure that cross-thread calls to Close 
          // don't cause crashes by nulling the port; in more complex code,
          // you can't take this for granted, so the lock is quite important.
          lock (comPort) comPort.Write(data, 0, data.Count);
        }
        catch (InvalidOperationException exc)
        {
          RaiseComException(exc.Message);
        }
        catch (UnauthorizedAccessException exc)
        {
          RaiseComException(exc.Message);
        }
        catch (TimeoutException exc)
        {
          RaiseComException(exc.Message);
        }
        catch (System.IO.IOException exc)
        {
          RaiseComException(exc.Message);
        }
      }
    }

    protected override void sendDataAndWait(ByteBuffer data)
    {
      // Waiting begins before the write. The direct dataReceived call then collects any bytes
      // already in the port buffer before the waiting loop runs.
      beginWaiting();
      sendData(data);
      dataReceived(null, null);
      waitingLoop();
    }
    /// <summary>
    /// Runs on the port's event thread, or directly from sendDataAndWait with null arguments. cnt
    /// is reset to the number of bytes actually read, so a short read shrinks the array and the
    /// received count matches the bytes added. The wait ends only while receiving and only once
    /// terminateWaiting accepts dataRecv.
    /// </summary>
    private void dataReceived(object sender, SerialDataReceivedEventArgs e)
    {
      // Show all the incoming data in the port's buffer
      int cnt = comPort.BytesToRead;
      if (cnt > 0)
      {
        ResetInactivityTimer();

        byte[] data = new byte[cnt];
        int read = 0;
        try
        {
          // If the read times out or throws IOException, only the bytes read are added below.
          read = comPort.Read(data, 0, cnt);
        }
        catch (TimeoutException)
        { }
        catch (System.IO.IOException exc)
        {
          RaiseComException(exc.Message);
        }
        if (read < cnt)
          Array.Resize(ref data, read);
        cnt = read;
        safeAddDataReceived(data);
        safeAddBytesToDisplay(data);
      }
      if (receiving && cnt > 0)
      {
        displayBytes(ByteFlowDirection.Input);
        checkEcho();
        if (dataRecv.Count > 0)
        {
          endDataWaiting();
          safeAddBytesReceivedCount(cnt);
          if (terminateWaiting(dataRecv))
            endWaiting();
        }
      }
    }

    #endregion

    #region utility

    /// <summary>
    /// Estimates transfer time at a fixed 9600 baud, whatever BaudRate is set. Each byte counts one
    /// start bit, DataBits, one stop bit for One or two for any other setting, and a parity bit
    /// unless parity is None. For example, 8 data bits, two stop bits and even parity give 12 bits,
    /// and 100 bytes take 1200/9600 s, which is 125 ms.
    /// </summary>
    private int getCommunicationTime(int dataLength)
    {
      int baudRate = 9600;
      int bitsPerByte = DataBits + 1;
      if (StopBits == StopBits.One)
        bitsPerByte += 1;
      else
        bitsPerByte += 2;
      if (Parity != Parity.None)
        bitsPerByte += 1;

      double ms = dataLength * ((double)bitsPerByte) / baudRate * 1000;
      return ((int)(ms + 0.5));
    }
    private void ResetInactivityTimer()
    {
      // Arms or rearms the one-shot timer only while Connected, with a nonzero timeout and at
      // least one subscriber; otherwise nothing changes.
      if (this._State == ModemState.Connected && _InactivityTimeout != 0 && InactivityTimeoutElapsed != null)
      {
        if (this._InactivityTimer == null)
        {
          this._InactivityTimer = new System.Threading.Timer(InactivityTimer_Tick, null, _InactivityTimeout, System.Threading.Timeout.Infinite);
        }
        else
        {
          this._InactivityTimer.Change(_InactivityTimeout, System.Threading.Timeout.Infinite);
        }
      }
    }
    private void InactivityTimer_Tick(object sender)
    {
      // Runs once on a thread-pool thread. It marks the state Inactive and disposes the timer. It
      // then clears the field so that ResetInactivityTimer creates a new one, and raises the
      // event.
      this._State = ModemState.Inactive;
      System.Threading.Timer t = this._InactivityTimer;
      this._InactivityTimer = null;
      t.Dispose();

      if (this.InactivityTimeoutElapsed != null)
        this.InactivityTimeoutElapsed(this, new EventArgs());
    }
    #endregion
  }
}
