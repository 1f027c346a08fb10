/*
 * Drives a data logger over serial, TCP or modem links. It builds and configures a communicator,
 * wakes and selects the logger, and sends commands with retries. It turns the answers into logger
 * and channel records, writes changed settings back, and downloads detailed and statistical data
 * into files. Most operations start a session through Open, which connects and runs the wake-up
 * handshake unless a command was answered within the last 30000 ms; _Bussy counts the nested work
 * in progress. Modem communicators are shared by all instances through a static list keyed by
 * phone number and port, and their init, dial and hang-up hooks run the command lists of the
 * selected modem definition.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using System.IO;
using System.Windows.Forms;

namespace BriteNo
{
	public class CDLProtocol
	{
		/// <summary>
		/// Receives each log line after DoLogWrite has masked and optionally timestamped it; when
		/// it is null nothing is logged at all.
		/// </summary>
		public SelmeVia.Communication.ShowStrProc LogWrite;
		/// <summary>
		/// Called with a value and the maximum it is measured against; each operation uses its own
		/// maximum, so a value only means something together with the maximum passed with it.
		/// </summary>
		public ProtocolProgressHandler ProgressChanged;

		/// <summary>
		/// Step counts that split ReadLogger progress: the logger part has 30 steps, and each pulse
		/// or analog channel adds 14 steps to the channel part.
		/// </summary>
		private const int coReadLoggerStepCount = 30;
		private const int coReadChannelPulseStepCount = 14;
		private const int coReadChannelAnalogStepCount = 14;
		private const int coReadChannelStepCount = 9;

		/// <summary>
		/// ReadLogger reports on a 0 to 100000 scale: the logger header fills the lower 50000 units
		/// and the channel records fill the upper 50000.
		/// </summary>
		private const int coReadLoggerRecordProgressMax = 50000;
		private const int coReadChannelRecordsProgressMax = 50000;
		private const int coReadLoggerProgressMax = coReadLoggerRecordProgressMax + coReadChannelRecordsProgressMax;

		private const int ProgramLoggerProgressMax = 13;

		private const int PasswordChangeProgressMax = 2;

		private const int AlarmChangeProgressMax = 7;

		/// <summary>
		/// Detailed download scale: the logger header is 24 units and each of four channel headers
		/// is 18, so the file header part is 96. With 1000 units for data blocks the whole scale is
		/// 1096.
		/// </summary>
		private const int DownloadLoggerHeaderProgressMax = 24;
		private const int DownloadChannelHeaderProgressMax = 18;
		private const int DownloadFileHeaderProgressMax = DownloadLoggerHeaderProgressMax + 4 * DownloadChannelHeaderProgressMax;
		private const int DownloadDataBlocksProgressMax = 1000;
		private const int DownloadDetailedDataProgressMax = DownloadFileHeaderProgressMax + DownloadDataBlocksProgressMax;

		private const int UpdateLoggerHeaderProgressMax = 5;
		private const int UpdateChannelHeaderProgressMax = 2;
		private const int UpdateChannelHeaderPulseProgressMax = 4;
		private const int UpdateChannelHeaderAnalogProgressMax = 3;

		private const int DownloadChannelHeaderCommonItems = 7;

		/// <summary>
		/// There are two cancel flags. Cancel and onTestTerminate use _HangUpCanceled when the
		/// communicator is a modem whose state is past DialingExecution, and _Canceled otherwise;
		/// Init and SendCommand also test _Canceled directly.
		/// </summary>
		private bool _Canceled;
		private bool _HangUpCanceled;
		/// <summary>
		/// _ProgressFactor is the number of progress units per step, and _ProgressOffset the
		/// channel steps already used by earlier channels. ReadLogger sets both and the two
		/// ReadLogger progress helpers read them.
		/// </summary>
		private int _ProgressOffset;
		private int _ProgressFactor;
		/// <summary>
		/// Tick count until which the logger counts as awake. SendCommand moves it 30000 ms past
		/// each answered command, and DeactivateLogger sets it to 0.
		/// </summary>
		private int _SleepTimeout;
		/// <summary>
		/// Pauses in milliseconds after the wake-up and baud-rate commands; CreateCommunicator
		/// replaces them with the values for the chosen transport.
		/// </summary>
		private int _PauseWakeUp = 200;
		private int _PauseBaudRate = 1100;

		/// <summary>
		/// Set by MakeTypicalModemCommunicator and read by InitModem, Dial and HangUp, so these
		/// hooks use the modem definition made most recently on this instance.
		/// </summary>
		private ModemDefinition _Modem;
		/// <summary>
		/// Shared by all instances. Dial adds a communicator once setup succeeds, and HangUp or
		/// HangUpModem remove it, so a later call for the same number and port reuses the live
		/// connection.
		/// </summary>
		private static List<SelmeVia.Communication.ModemCommunicator> _ModemCommunicators;
		/// <summary>
		/// Creates the list on first use; HangUpModem and SomeModemActive read the backing field
		/// directly so they don't create it.
		/// </summary>
		private static List<SelmeVia.Communication.ModemCommunicator> ModemCommunicators {
			get {
				if (_ModemCommunicators == null)
					_ModemCommunicators = new List<SelmeVia.Communication.ModemCommunicator>();
				return _ModemCommunicators;
			}
		}

		public static event ConnectionEventHandler ModemConnectionChanged;

		private SelmeVia.Communication.Communicator _Communicator;
		public SelmeVia.Communication.Communicator Communicator
		{
			get { return _Communicator; }
			// Setting a communicator also sets its SleepTime to 20; assigning null only clears the
			// field.
			set
			{
				_Communicator = value;
				if (_Communicator != null)
					_Communicator.SleepTime = 20;
			}
		}

		private bool _AppendTimestamp;
		public bool AppendTimestamp
		{
			get { return _AppendTimestamp; }
			set { _AppendTimestamp = value; }
		}

		private bool _Active;
		public bool Active
		{
			// True only while _Active is set and the tick count is still before _SleepTimeout.
			// Example: a command answered at tick 100000 keeps the logger active until 130000,
			// after which Init runs the handshake again.
			get { return _Active && Environment.TickCount < _SleepTimeout; }
		}

		private int _Bussy;
		/// <summary>
		/// _Bussy is a counter rather than a flag because public operations nest calls to Open,
		/// Init and SendCommand, and each of these increments it and decrements it again.
		/// </summary>
		public bool Bussy
		{
			get { return _Bussy != 0; }
		}

		/// <summary>
		/// True when any modem communicator is in the shared list, whichever instance registered
		/// it.
		/// </summary>
		public static bool SomeModemActive
		{
			get { return _ModemCommunicators != null && _ModemCommunicators.Count > 0; }
		}

		public int PauseWakeUp
		{
			set { _PauseWakeUp = value; }
		}

		public int PauseBaudRate
		{
			set { _PauseBaudRate = value; }
		}

		/// <summary>
		/// Chooses the pause values for the transport and builds a matching communicator. The
		/// result is returned and not assigned, so the caller must set Communicator. Any other
		/// address type throws.
		/// </summary>
		public SelmeVia.Communication.Communicator CreateCommunicator(LoggerAddress address)
		{
			if (address is LoggerAddressCOM)
			{
				PauseWakeUp = ApplicationOptions.PauseWakeUpCOM;
				PauseBaudRate = ApplicationOptions.PauseBaudRateCOM;
				return MakeTypicalSerialCommunicator(((LoggerAddressCOM)address).Port);
			}
			else if (address is LoggerAddressTCPIP)
			{
				PauseWakeUp = ApplicationOptions.PauseWakeUpTCP;
				PauseBaudRate = ApplicationOptions.PauseBaudRateTCP;
				return MakeTypicalTcpCpmmunicator(((LoggerAddressTCPIP)address).IPAddress, ((LoggerAddressTCPIP)address).Port);
			}
			else if (address is LoggerAddressModem)
			{
				PauseWakeUp = ApplicationOptions.PauseWakeUpModem;
				PauseBaudRate = ApplicationOptions.PauseBaudRateModem;
				return MakeTypicalModemCommunicator(((LoggerAddressModem)address).PhoneNumber, ((LoggerAddressModem)address).Modem);
			}
			else
				throw new Exception("Under construction");
		}

		public SelmeVia.Communication.SerialCommunicator MakeTypicalSerialCommunicator(string port)
		{
			SelmeVia.Communication.SerialCommunicator result = new SelmeVia.Communication.SerialCommunicator();
			result.DeviceName = "CDL Data Logger";
			result.ByteDisplayMode = SelmeVia.Communication.Communicator.ByteDisplayModes.Lines;
			result.CheckDataReceive = true;
			// The port name loses its first three characters, so "COM4" becomes "4".
			result.ConnectionParams[SelmeVia.Communication.SerialCommunicator.SerialParamNames[SelmeVia.Communication.SerialCommunicator.ComNumber]] = port.Substring(3);
			// The line settings are 19200 baud, 8 data bits, no parity and one stop bit, with an
			// init delay of 200.
			result.ConnectionParams[SelmeVia.Communication.SerialCommunicator.SerialParamNames[SelmeVia.Communication.SerialCommunicator.ComBaudRate]] = "19200";
			result.ConnectionParams[SelmeVia.Communication.SerialCommunicator.SerialParamNames[SelmeVia.Communication.SerialCommunicator.ComParity]] = Parity.None.ToString();
			result.ConnectionParams[SelmeVia.Communication.SerialCommunicator.SerialParamNames[SelmeVia.Communication.SerialCommunicator.ComDataBits]] = "8";
			result.ConnectionParams[SelmeVia.Communication.SerialCommunicator.SerialParamNames[SelmeVia.Communication.SerialCommunicator.ComStopBits]] = StopBits.One.ToString();
			result.ConnectionParams[SelmeVia.Communication.SerialCommunicator.SerialParamNames[SelmeVia.Communication.SerialCommunicator.ComInitDelay]] = "200";
			// These hooks tie the communicator back to this instance: its waits pump the message
			// loop, its termination checks read the cancel flags, and its progress text goes
			// through DoLogWrite.
			result.IgnoreNoResponse = true;
			result.DoEvents = doEvents;
			result.OnTestTerminate = onTestTerminate;
			result.OnShowProgress = DoLogWrite;
			return result;
		}

		/// <summary>
		/// Builds a TCP communicator for the given address and port, with the same display mode,
		/// init delay and callbacks as the serial one.
		/// </summary>
		public SelmeVia.Communication.TcpCommunicator MakeTypicalTcpCpmmunicator(string address, int port)
		{
			SelmeVia.Communication.TcpCommunicator result = new SelmeVia.Communication.TcpCommunicator();
			result.DeviceName = "CDL Data Logger";
			result.ByteDisplayMode = SelmeVia.Communication.Communicator.ByteDisplayModes.Lines;
			result.ConnectionParams[SelmeVia.Communication.TcpCommunicator.TCPParamNames[SelmeVia.Communication.TcpCommunicator.TcpAddress]] = address;
			result.ConnectionParams[SelmeVia.Communication.TcpCommunicator.TCPParamNames[SelmeVia.Communication.TcpCommunicator.TcpPort]] = port.ToString();
			result.ConnectionParams[SelmeVia.Communication.TcpCommunicator.TCPParamNames[SelmeVia.Communication.TcpCommunicator.TcpInitDelay]] = "200";
			result.IgnoreNoResponse = true;
			result.DoEvents = doEvents;
			result.OnTestTerminate = onTestTerminate;
			result.OnShowProgress = DoLogWrite;
			return result;
		}

		/// <summary>
		/// Looks up the modem definition by name. It reuses a registered communicator for the same
		/// number and port, or else builds a new one wired to this instance's init, dial and
		/// hang-up handlers.
		/// </summary>
		public SelmeVia.Communication.ModemCommunicator MakeTypicalModemCommunicator(string aPhoneNumber, string aModemName)
		{
			_Modem = ModemDefinitions.Find(aModemName);
			// An unknown modem name throws before anything is built.
			if (_Modem == null)
				throw new Exception(Properties.Resources.ModemNotFound + " " + Properties.Resources.ModemName + ": " + aModemName);
			SelmeVia.Communication.ModemCommunicator result = FindModemCommunicator(aPhoneNumber, _Modem.Port);
			if (result == null)
                {
				result = new SelmeVia.Communication.ModemCommunicator();
                result.DeviceName = _Modem.Header;
                result.ByteDisplayMode = SelmeVia.Communication.Communicator.ByteDisplayModes.Lines;
                result.PortName = _Modem.Port;
                result.BaudRate = _Modem.BaudRate;
                // The definition gives the dial timeout in whole units that are multiplied by
                // 1000, so 60 becomes 60000. The answer timeout for single modem commands is fixed
                // at 7500.
                result.DialTimeout = _Modem.DialTimeout * 1000;
                result.ModemAnswerTimeout = 7500;
                result.DataBits = 8;
                result.Parity = Parity.None;
                result.StopBits = StopBits.One;
                result.Number = aPhoneNumber;
                result.IgnoreNoResponse = true;
                result.CheckDataReceive = true;
                result.InitModem += InitModem;
                result.Dial += Dial;
                result.HangUp += HangUp;
                result.DoEvents = doEvents;
                result.OnTestTerminate = onTestTerminate;
                result.OnShowProgress = DoLogWrite;
			}
			else
			{
				// A reused communicator may come from another instance, so its termination and
				// progress callbacks are pointed at this one. Its init, dial and hang-up handlers
				// stay the ones attached when it was built.
				result.OnTestTerminate = null;
				result.OnTestTerminate = onTestTerminate;
				result.OnShowProgress = null;
				result.OnShowProgress = DoLogWrite;
			}
			return result;
		}

		/// <summary>
		/// Linear search on an exact number and port match; returns null when no entry matches.
		/// </summary>
		private SelmeVia.Communication.ModemCommunicator FindModemCommunicator(string aPhoneNumber, string aPortName)
		{
			foreach (SelmeVia.Communication.ModemCommunicator modemCommunicator in ModemCommunicators)
				if (modemCommunicator.Number == aPhoneNumber && modemCommunicator.PortName == aPortName)
					return modemCommunicator;
			return null;
		}
		
		/// <summary>
		/// Disconnects and unregisters every shared modem communicator. It walks the list backwards
		/// because items are removed inside the loop.
		/// </summary>
		public static void HangUpModem()
		{
			if(_ModemCommunicators == null)
				return;
			for (int index = ModemCommunicators.Count - 1; index >= 0; --index)
			{
				SelmeVia.Communication.ModemCommunicator modem = ModemCommunicators[index];
				try
				{
					modem.Disconnect();
					// Raised with a null sender and a false state once for each communicator that
					// disconnected without an exception.
					ModemConnectionChanged(null, new ConnectionEventArgs(0, false));
				}
				catch (Exception e)
				{
					// A failed disconnect is reported through that communicator's own progress
					// output, and the entry is still removed below.
					modem.ShowProgress(e.Message);
				}
				_ModemCommunicators.Remove(modem);
			}
		}

		/// <summary>
		/// Runs the definition's Init commands under the modem answer timeout. It works on
		/// _Communicator, not on the argument.
		/// </summary>
		private void InitModem(SelmeVia.Communication.ModemCommunicator aCommunicator)
		{
			SelmeVia.Communication.ModemCommunicator modem = (SelmeVia.Communication.ModemCommunicator)_Communicator;
			modem.Timeout = modem.ModemAnswerTimeout;
			DoCommands(_Modem.Init);
		}

		private void Dial(SelmeVia.Communication.ModemCommunicator aCommunicator)
		{
			SelmeVia.Communication.ModemCommunicator modem = (SelmeVia.Communication.ModemCommunicator)_Communicator;
			// The receive timeouts are saved here and restored on both paths, because during setup
			// they are widened to the dial timeout to wait for the connection result.
			int startReceiveTimeout = modem.StartReceiveTimeout;
			int nextReceiveTimeout = modem.NextReceiveTimeout;
			modem.Timeout = modem.DialTimeout;
			modem.StartReceiveTimeout = modem.DialTimeout;
			modem.NextReceiveTimeout = modem.DialTimeout;
			try
			{
				DoLogWrite(SelmeVia.Communication.ModemCommunicator.rsDialingNumber + ' ' + modem.Number);
				DoCommands(_Modem.Setup);
				modem.StartReceiveTimeout = startReceiveTimeout;
				modem.NextReceiveTimeout = nextReceiveTimeout;
				// A communicator is registered only after setup succeeded, so a failed dial never
				// leaves an entry in the shared list.
				ModemCommunicators.Add((SelmeVia.Communication.ModemCommunicator) _Communicator);
			}
			catch (Exception e)
			{
				modem.StartReceiveTimeout = startReceiveTimeout;
				modem.NextReceiveTimeout = nextReceiveTimeout;
				// On failure the modem is disconnected and the exception is rethrown to the caller
				// of Connect.
				modem.Disconnect();
				throw e;
			}
		}

		/// <summary>
		/// Runs the definition's Disconnect command list and then removes the communicator from the
		/// shared list. With an empty list only the removal happens.
		/// </summary>
		private void HangUp(SelmeVia.Communication.ModemCommunicator aCommunicator)
		{
			if (_Modem.Disconnect.Count > 0)
			{
				int firstToDo = 0;
				int startReceiveTimeout = aCommunicator.StartReceiveTimeout;
				aCommunicator.Timeout = aCommunicator.ModemAnswerTimeout;
				// The start-receive timeout is one second less than the answer timeout, with a
				// minimum of 1000: an answer timeout of 7500 gives 6500.
				aCommunicator.StartReceiveTimeout = aCommunicator.Timeout - 1000;
				if (aCommunicator.StartReceiveTimeout <= 0)
					aCommunicator.StartReceiveTimeout = 1000;
				// If the link is connected, or the first command contains no "+++", that command
				// is sent after the escape wait and the loop starts at 1. Otherwise the loop sends
				// every command from 0 with no escape wait.
				if (aCommunicator.Connected || !_Modem.Disconnect[0].ATCommand.ProperCommand.Contains("+++"))
				{
					try
					{
						firstToDo = 1;
						DoLogWrite(SelmeVia.Communication.ModemCommunicator.rsSendingEsc);
						aCommunicator.Wait(aCommunicator.EscapeTimeout);
						aCommunicator.Timeout = aCommunicator.ModemAnswerTimeout;
						DoCommand(aCommunicator, _Modem.Disconnect[0]);
						DoProgressChanged(1, _Modem.Disconnect.Count);
					}
					catch (Exception ex)
					{
						DoLogWrite(ex.Message);
					}
				}
				// Errors in either phase are logged and swallowed, so the start-receive timeout is
				// always restored and the communicator is always removed from the shared list.
				try
				{
					DoLogWrite(SelmeVia.Communication.ModemCommunicator.rsHangingUp);
					for (int index = firstToDo; index < _Modem.Disconnect.Count; ++index)
					{
						DoCommand(aCommunicator, _Modem.Disconnect[index]);
						DoProgressChanged(index + 1, _Modem.Disconnect.Count);
					}
				}
				catch (Exception ex)
				{
					DoLogWrite(ex.Message);
				}
				aCommunicator.StartReceiveTimeout = startReceiveTimeout;
			}
			ModemCommunicators.Remove(aCommunicator);
		}
		
		/// <summary>
		/// A null list does nothing. The commands run in order, and the first failure propagates
		/// and ends the list.
		/// </summary>
		private void DoCommands(ModemCommandCollection aCommands)
		{
			if (aCommands == null)
				return;
			SelmeVia.Communication.ModemCommunicator modem = (SelmeVia.Communication.ModemCommunicator)_Communicator;
			foreach (ModemCommand aCommand in aCommands)
				DoCommand(modem, aCommand);
		}

		/// <summary>
		/// Runs one AT command: it checks for termination, waits the optional pause before,
		/// executes the command, and waits the optional pause after.
		/// </summary>
		private static string DoCommand(SelmeVia.Communication.ModemCommunicator aCommunicator, ModemCommand aCommand)
		{
			if (aCommunicator.TestTerminate())
				aCommunicator.RaiseComException(SelmeVia.Communication.Communicator.rsUserTermination, false, SelmeVia.Communication.ComException.ComExceptionKind.UserTerminate);
			if (aCommand.ATCommand.BreakBefore > 0)
				aCommunicator.Wait(aCommand.ATCommand.BreakBefore);
			// Each '*' in the command text is replaced by the phone number, which is how dial
			// strings get their number.
			string aCommandStr = aCommand.ATCommand.ProperCommand.Replace("*", aCommunicator.Number);
			string aAnswer = aCommand.ExpectedAnswer;
			try
			{
				if (!aCommunicator.ExecuteCommand(aCommandStr, ref aAnswer))
					throw new SelmeVia.Communication.ComException(GetUnexpectedAnswerDescription(aCommandStr, aCommand.ExpectedAnswer, aAnswer), SelmeVia.Communication.ComException.ComExceptionKind.UnexpectedAnswer);
			}
			catch (Exception e)
			{
				// A timeout is tolerated only when the command has no expected answer. An
				// unexpected answer, or a timeout where an answer was expected, is rethrown.
				bool timeout = string.IsNullOrEmpty(aCommand.ExpectedAnswer)
					&& e is SelmeVia.Communication.ComException
					&& (((SelmeVia.Communication.ComException)e).Kind == SelmeVia.Communication.ComException.ComExceptionKind.TimeoutWithData 
					|| ((SelmeVia.Communication.ComException)e).Kind == SelmeVia.Communication.ComException.ComExceptionKind.TimeoutWithoutData);
				if (!timeout)
					throw e;
			}
			if (aCommand.ATCommand.BreakAfter > 0)
				aCommunicator.Wait(aCommand.ATCommand.BreakAfter);
			// Returns the answer text as ExecuteCommand left it in aAnswer.
			return aAnswer;
		}

		/// <summary>
		/// Builds a two-line message naming the command, the expected answer and the received
		/// answer, with control characters made visible.
		/// </summary>
		private static string GetUnexpectedAnswerDescription(string aCommand, string aExpectedAnswer, string aReceivedAnswer)
		{
			string result = SelmeVia.Communication.ModemCommunicator.rsModemCommandFailed + ". (" + ReplaceControlChars(aCommand) + ") " 
				+ SelmeVia.Communication.ModemCommunicator.rsNotExpectedAnswer + ". " + Environment.NewLine
				+ SelmeVia.Communication.ModemCommunicator.rsExpectedAnswer + ": " + ReplaceControlChars(aExpectedAnswer) + Environment.NewLine
				+ SelmeVia.Communication.ModemCommunicator.rsReceivedAnswer + ": " + ReplaceControlChars(aReceivedAnswer);
			return result;
		}

		/// <summary>
		/// Characters below a space become '#' followed by two hex digits, so a carriage return
		/// (13) becomes "#0D". Null gives an empty string.
		/// </summary>
		private static object ReplaceControlChars(string aString)
		{
			string result = "";
			if (aString != null)
				foreach (char ch in aString)
					if (ch < ' ')
						result += '#' + ((int)ch).ToString("X2");
					else
						result += ch;
			return result;
		}

		private void Modem_InactivityTimeoutElapsed(object sender, EventArgs e)
		{
			// Ends the session when the modem's inactivity timer elapses: the logger is put to
			// sleep and the link is dropped.
			Close();
		}

		private void doEvents()
		{
			Application.DoEvents();
		}

		/// <summary>
		/// Polled by the communicator during waits. On a modem past dialling it reports the hang-up
		/// cancel flag, and otherwise the general one.
		/// </summary>
		private bool onTestTerminate()
		{
			if (_Communicator is SelmeVia.Communication.ModemCommunicator && ((SelmeVia.Communication.ModemCommunicator) _Communicator).State > SelmeVia.Communication.ModemCommunicator.Status.DialingExecution)
				return _HangUpCanceled;
			else
				return _Canceled;
		}

		/// <summary>
		/// Connects only if not already connected. A modem that comes up raises
		/// ModemConnectionChanged with this instance as sender.
		/// </summary>
		public void Connect()
		{
			if (!Communicator.Connected)
            {
				_Communicator.Connect();
                if ((_Communicator is SelmeVia.Communication.ModemCommunicator) && _Communicator.Connected)
                    ModemConnectionChanged( this, new ConnectionEventArgs( SelmeVia.Communication.ModemCommunicator.Status.Modem, true ) );
            }
		}

		/// <summary>
		/// Cancel flags are cleared first, so a cancel left over from a previous operation doesn't
		/// abort this one. Connect is skipped when already connected, and Init is skipped while the
		/// logger is still active.
		/// </summary>
		public void Open(string aLoggerID)
		{
			ClearCanceled();
			Connect();
			Init(aLoggerID);
		}

		/// <summary>
		/// Runs the wake-up handshake and selects the logger. On success it marks the session
		/// active and raises the timeouts for data commands.
		/// </summary>
		public void Init(string aLoggerID)
		{
			if (Active)
				return;
			string actualID = aLoggerID;
			string id = "";
			if (!string.IsNullOrEmpty(aLoggerID))
				id = "  " + Properties.Resources.LoggerID + ": " + aLoggerID;
			DoLogWrite(Properties.Resources.ConnectingLogger + id);

			// The handshake uses short timeouts: 4000/4500 on a modem and 1300/1400 on other
			// links.
			_Bussy++;
			if (_Communicator is SelmeVia.Communication.ModemCommunicator)
			{
				_Communicator.StartReceiveTimeout = 4000;
				_Communicator.Timeout = 4500;
			}
			else
			{
				_Communicator.StartReceiveTimeout = 1300;
				_Communicator.Timeout = 1400;
			}

			// Up to eight attempts of wake-up, baud-rate identification and logger selection.
			// Attempts four and eight (i = 3 and 7) select ID "00" instead of the requested one,
			// and actualID is reset after every attempt.
			for (int i = 0; i < 8; i++)
			{
				try
				{
					SendCommand(new CDLCommandWakeup(), false);
					SendCommand(new CDLCommandBaudRateIdentification(), false);
					if (i == 3 || i == 7)
						actualID = "00";
					CDLAnswerEnableIdentification aAnswer = (CDLAnswerEnableIdentification)SendCommand(new CDLCommandWriteLoggerSelection(actualID), true);
					// When an ID was requested, the answering logger must report that same ID;
					// otherwise the attempt counts as failed and is retried.
					if (!string.IsNullOrEmpty(aLoggerID) && aAnswer.LoggerID != aLoggerID)
						throw new Exception(Properties.Resources.LoggerNotConnected);
					_Active = true;
					DoLogWrite(Properties.Resources.LoggerConnected + id);
					break;
				}
				catch (Exception exception)
				{
					// A failure is rethrown only on the last attempt or when cancelled, so the
					// loop ends either with a connected logger or with an exception.
					if (i >= 7 || _Canceled || _Communicator.TestTerminate())
					{
						_Bussy--;
						throw exception;
					}
				}
				// On non-modem links every attempt after the first uses shorter timeouts of
				// 600/700.
				if (!(_Communicator is SelmeVia.Communication.ModemCommunicator))
				{
					_Communicator.StartReceiveTimeout = 600;
					_Communicator.Timeout = 700;
				}
				actualID = aLoggerID;
			}
			_Bussy--;

			// Once connected, data commands get longer timeouts: 12300/15300 on a modem and
			// 4100/5100 on other links.
			if (_Communicator is SelmeVia.Communication.ModemCommunicator)
			{
				_Communicator.StartReceiveTimeout = 12300;
				_Communicator.Timeout = 15300;
			}
			else
			{
				_Communicator.StartReceiveTimeout = 4100;
				_Communicator.Timeout = 5100;
			}
		}

		/// <summary>
		/// Puts the logger to sleep and then drops the link; each step logs its own errors, so both
		/// are always tried.
		/// </summary>
		public void Close()
		{
			Deactivate();
			Disconnect();
		}

		/// <summary>
		/// Sends the sleep command only if this instance had marked the logger active. The flag is
		/// cleared first, so a failed sleep still leaves the session inactive. Errors are logged,
		/// not thrown.
		/// </summary>
		public void Deactivate()
		{
			try
			{
				if (_Active)
				{
					_Active = false;
					DeactivateLogger();
				}
			}
			catch (Exception exception)
			{
				DoLogWrite(exception.Message);
			}
		}

		public void Disconnect()
		{
			if (_Communicator != null && _Communicator.Connected)
			{
				try
				{
					_Communicator.Disconnect();
				}
				catch (Exception exception)
				{
					DoLogWrite(exception.Message);
				}
			}
			// Modem listeners are told of the disconnection even when the communicator was not
			// connected.
			if(_Communicator is SelmeVia.Communication.ModemCommunicator)
				ModemConnectionChanged( this, new ConnectionEventArgs(0, false) );
		}

		/// <summary>
		/// Sets only one flag, chosen by the same modem-state test as onTestTerminate, so the flag
		/// set is the one the communicator will poll.
		/// </summary>
		public void Cancel()
		{
			if (_Communicator is SelmeVia.Communication.ModemCommunicator && ((SelmeVia.Communication.ModemCommunicator)_Communicator).State > SelmeVia.Communication.ModemCommunicator.Status.DialingExecution)
				_HangUpCanceled = true;
			else
				_Canceled = true;
		}

		public void ClearCanceled()
		{
			// Both cancel flags are reset so a new operation starts without a pending cancel.
			_Canceled = false;
			_HangUpCanceled = false;
		}

		/// <summary>
		/// The sleep command is sent without waiting for an answer, and zeroing _SleepTimeout makes
		/// Active false at once, so the next Open repeats the handshake.
		/// </summary>
		public void DeactivateLogger()
		{
			SendCommand(new CDLCommandSleep(), false);
			_SleepTimeout = 0;
			DoLogWrite(Properties.Resources.LoggerDisconnected);
		}

		public CDLAnswer SendCommand(CDLCommand aCommand)
		{
			return SendCommand(aCommand, true);
		}

		/// <summary>
		/// Sends a command with up to three tries and returns the parsed answer, or null when no
		/// answer was awaited.
		/// </summary>
		public CDLAnswer SendCommand(CDLCommand aCommand, bool aWaitForAnswer)
		{
			CDLAnswer result = null;
			_Bussy++;
			for (int i = 0; i < 3; i++)
			{
				// Each try builds a new buffer from the command data, because the wait calls put
				// the received bytes into the buffer they are given.
				SelmeVia.ByteBuffer commandOut = new SelmeVia.ByteBuffer(aCommand.Data);
				try
				{
					if (aWaitForAnswer)
					{
						// Detailed data answers are read as a fixed 256 bytes and statistical
						// answers as 257 bytes, shown in hex. All other answers are read up to a
						// carriage return.
						if (aCommand is CDLCommandReadDetailedData)
						{
							_Communicator.ByteDisplayMode = SelmeVia.Communication.Communicator.ByteDisplayModes.Hex;
							_Communicator.WaitForLength(commandOut, 256);
						}
                        else if( aCommand is CDLCommandReadStatisticalData )
                        {
                            _Communicator.ByteDisplayMode = SelmeVia.Communication.Communicator.ByteDisplayModes.Hex;
                            _Communicator.WaitForLength( commandOut, 257 );
                        }
						else
						{
							_Communicator.ByteDisplayMode = SelmeVia.Communication.Communicator.ByteDisplayModes.Lines;
							_Communicator.WaitForChar(commandOut, '\r');
						}

						// A cancel noticed after the exchange discards the answer, except for the
						// sleep command, so closing a session still completes.
						if (_Canceled || _Communicator.TestTerminate())
						{
							if (!(aCommand is CDLCommandSleep))
								throw new Exception(Properties.Resources.CanceledByUser);
						}
						result = CDLAnswer.Create(commandOut);
						// Each answered command keeps the session active for another 30000 ms.
						_SleepTimeout = Environment.TickCount + 30000;
						break;
					}
					else
					{
						// Wake-up and baud-rate identification are sent and then followed by the
						// configured pause, without reading an answer; all other commands are just
						// sent.
						if (aCommand is CDLCommandWakeup)
						{
							_Communicator.ByteDisplayMode = SelmeVia.Communication.Communicator.ByteDisplayModes.Lines;
							_Communicator.WaitForTime(commandOut, _PauseWakeUp);
						}
						else if (aCommand is CDLCommandBaudRateIdentification)
						{
							_Communicator.ByteDisplayMode = SelmeVia.Communication.Communicator.ByteDisplayModes.Lines;
							_Communicator.WaitForTime(commandOut, _PauseBaudRate);
						}
						else
						{
							_Communicator.ByteDisplayMode = SelmeVia.Communication.Communicator.ByteDisplayModes.Lines;
							_Communicator.Send(commandOut);
						}

						if (_Canceled || _Communicator.TestTerminate())
						{
							if (!(aCommand is CDLCommandSleep))
								throw new Exception(Properties.Resources.CanceledByUser);
						}
						break;
					}
				}
				catch (Exception ex)
				{
					// Retries stop on the third failure, on cancel, or at once for logger
					// selection, which Init retries itself. A final timeout with no data at all
					// clears _Active, so the next Open repeats the handshake.
					if (i >= 2 || _Canceled || _Communicator.TestTerminate()
						|| aCommand is CDLCommandWriteLoggerSelection)
					{
						if (ex is SelmeVia.Communication.ComException && ((SelmeVia.Communication.ComException)ex).Kind == SelmeVia.Communication.ComException.ComExceptionKind.TimeoutWithoutData)
							_Active = false;
						_Bussy--;
						throw ex;
					}
				}
			}
			_Bussy--;
			return result;
		}

		/// <summary>
		/// Turns a null answer into an EvalTerminated exception and an error answer into
		/// LoggerReadFailed, so callers can cast the result directly.
		/// </summary>
		public CDLAnswer SendReadCommand(CDLCommand aCommand)
		{
			CDLAnswer aAnswer = SendCommand(aCommand);
			if (aAnswer == null)
				throw new Exception(Properties.Resources.EvalTerminated);
			if (aAnswer.IsError)
				throw new Exception(Properties.Resources.LoggerReadFailed);
			return aAnswer;
		}

		/// <summary>
		/// Reads an alarm setting while tolerating loggers that lack it. The result is null when
		/// the command is marked unsupported or fails.
		/// </summary>
		public CDLAnswer SendReadCommandAlarmConfig(CDLCommandReadAlarmSetting aCommand, AlarmConfigContext aAlarmConfigContext)
		{
			try
			{
				// A command already marked unsupported is skipped and yields null without
				// contacting the logger.
				if (aAlarmConfigContext.CommandSupported[(int)aCommand.Request])
					return SendReadCommand(aCommand);
			}
			catch (Exception exception)
			{
				// The log text shows the command data minus its last character.
				string data = aCommand.Data.ToString();
				data = data.Substring(0, data.Length - 1);
				string message;
				// On a logger with alarm contact support the failure is only logged. Otherwise the
				// command is marked unsupported in the shared context, so later reads for this
				// record skip it.
				if (aAlarmConfigContext.AlarmContactSupported)
					message = Properties.Resources.ReadAlarmConfigFailed + " (" + data + ") : " + exception.Message;
				else
				{
					aAlarmConfigContext.CommandSupported[(int)aCommand.Request] = false;
					message = Properties.Resources.AlarmConfigCommandNotSupported + " (" + data + ")";
				}
				DoLogWrite(message);
			}
			return null;
		}

		public void SendWriteCommand(CDLCommand aCommand)
		{
			CDLAnswer aAnswer = SendCommand(aCommand);
			if (aAnswer == null)
				throw new Exception(Properties.Resources.EvalTerminated);
			if (aAnswer.IsError)
				throw new Exception(Properties.Resources.ProgrammingFailed);
		}

		/// <summary>
		/// Opens the session and reads the full logger record: identification, status bytes,
		/// periods, dates, passwords, alarm settings, and then each pulse or analog channel.
		/// </summary>
		public LoggerRecord ReadLogger(string aLoggerID)
		{
			LoggerRecord result = new LoggerRecord();

			_Bussy++;
			try
			{
				// Logger steps use 50000 / 30 = 1666 units each, so step 5 reports 8330 of 100000.
				_ProgressFactor = coReadLoggerRecordProgressMax / coReadLoggerStepCount;
				ReadLoggerRecordProgress(0);

				Open(aLoggerID);
				ReadLoggerRecordProgress(1);

				CDLAnswerLoggerIdentification aAnswerLoggerIdentification = (CDLAnswerLoggerIdentification)SendReadCommand(new CDLCommandReadLoggerIdentification());
				result._Area = aAnswerLoggerIdentification.Area;
				result._Site = aAnswerLoggerIdentification.Site;
				result._LoggerID = aAnswerLoggerIdentification.Logger;
				ReadLoggerRecordProgress(2);

				CDLAnswerLoggerComment aAnswerLoggerComment = (CDLAnswerLoggerComment)SendReadCommand(new CDLCommandReadLoggerComment());
				result._Comment = aAnswerLoggerComment.Comment;
				ReadLoggerRecordProgress(3);

				CDLAnswerLoggerInformation aAnswerLoggerInformation = (CDLAnswerLoggerInformation)SendReadCommand(new CDLCommandReadLoggerInformation(LoggerInformationRequest.ROMID));
				result._RomID = aAnswerLoggerInformation.Value;
				ReadLoggerRecordProgress(4);

				CDLAnswerStatusBytes aAnswerStatusBytes = (CDLAnswerStatusBytes)SendReadCommand(new CDLCommandReadStatusBytes(StatusBytesRequest.S1to3));
				result._Status1GeneralErrors = (LoggerStatusByte1)aAnswerStatusBytes.StatusByte[1];
				result._Status2SpecificErrors = (LoggerStatusByte2)aAnswerStatusBytes.StatusByte[2];
				result._Status3MemoryLayout = (LoggerStatusByte3)aAnswerStatusBytes.StatusByte[3];
				ReadLoggerRecordProgress(5);

				aAnswerStatusBytes = (CDLAnswerStatusBytes)SendReadCommand(new CDLCommandReadStatusBytes(StatusBytesRequest.S4to6));
				result._Status4LoggerType = (LoggerStatusByte4)aAnswerStatusBytes.StatusByte[4];
				result._Status5FirmwareRevision = (LoggerStatusByte5)aAnswerStatusBytes.StatusByte[5];
				result._Status6LoggerLanguage = (LoggerStatusByte6)aAnswerStatusBytes.StatusByte[6];
				// The channel count comes from status byte 4; a value of -1 is taken as 4.
				int aChannelCount = ((LoggerStatusByte4)aAnswerStatusBytes.StatusByte[4]).ChannelCount;
				if (aChannelCount == -1)
					aChannelCount = 4;
				ReadLoggerRecordProgress(6);

				aAnswerStatusBytes = (CDLAnswerStatusBytes)SendReadCommand(new CDLCommandReadStatusBytes(StatusBytesRequest.S7to9));
				result._Status8SupplyVoltage = (LoggerStatusByte8)aAnswerStatusBytes.StatusByte[8];
				result._Status9BatteryLife = (LoggerStatusByte9)aAnswerStatusBytes.StatusByte[9];
				ReadLoggerRecordProgress(7);

				// The firmware date is read only when the firmware revision byte is 27 or higher;
				// otherwise it stays unset.
				if ((byte)result._Status5FirmwareRevision >= 27)
				{
					aAnswerLoggerInformation = (CDLAnswerLoggerInformation)SendReadCommand(new CDLCommandReadLoggerInformation(LoggerInformationRequest.FirmwareDate));
					result._FirmwareDate = aAnswerLoggerInformation.Value;
				}
				ReadLoggerRecordProgress(8);

				aAnswerStatusBytes = (CDLAnswerStatusBytes)SendReadCommand(new CDLCommandReadStatusBytes(StatusBytesRequest.SAtoC));
				result._StatusAMemoryModeOverflow = (LoggerStatusByteA)aAnswerStatusBytes.StatusByte[0xA];
				result._StatusBDaylightSavingTime = (LoggerStatusByteB)aAnswerStatusBytes.StatusByte[0xB];
				ReadLoggerRecordProgress(9);

				aAnswerStatusBytes = (CDLAnswerStatusBytes)SendReadCommand(new CDLCommandReadStatusBytes(StatusBytesRequest.SDtoF));
				result._StatusDAlarmFeatures = (LoggerStatusByteD)aAnswerStatusBytes.StatusByte[0xD];
				ReadLoggerRecordProgress(0xA);

				CDLAnswerMemoryUsage aAnswerMemoryUsage = (CDLAnswerMemoryUsage)SendReadCommand(new CDLCommandReadMemoryUsage());
				result._MemoryUsed = aAnswerMemoryUsage.Percentage;
				ReadLoggerRecordProgress(0xB);

				CDLAnswerLoggerActivity aAnswerLoggerActivity = (CDLAnswerLoggerActivity)SendReadCommand(new CDLCommandReadLoggerActivity());
				result._Active = aAnswerLoggerActivity.Active;
				ReadLoggerRecordProgress(0xC);

				CDLAnswerMeasuringPeriod aAnswerMeasuringPeriod = (CDLAnswerMeasuringPeriod)SendReadCommand(new CDLCommandReadMeasuringPeriod());
				result._MeasureStart = aAnswerMeasuringPeriod.MeasureStart;
				result._MeasureEnd = aAnswerMeasuringPeriod.MeasureEnd;
				ReadLoggerRecordProgress(0xD);


				CDLAnswerDailyMeasuringPeriod aAnswerDailyMeasuringPeriod = (CDLAnswerDailyMeasuringPeriod)SendReadCommand(new CDLCommandReadDailyMeasuringPeriod());
				result._DayPeriodStart = aAnswerDailyMeasuringPeriod.StartingTime;
				result._DayPeriodEnd = aAnswerDailyMeasuringPeriod.EndingTime;
				ReadLoggerRecordProgress(0xE);

				CDLAnswerDateAndTime aAnswerDateAndTime = (CDLAnswerDateAndTime)SendReadCommand(new CDLCommandReadDateAndTime(LoggerDateAndTimeRequest.FirstValueSaved));
				result._FirstValueSaved = aAnswerDateAndTime.DateTime;
				ReadLoggerRecordProgress(0xF);

				aAnswerDateAndTime = (CDLAnswerDateAndTime)SendReadCommand(new CDLCommandReadDateAndTime(LoggerDateAndTimeRequest.LastValueSaved));
				result._LastValueSaved = aAnswerDateAndTime.DateTime;
				ReadLoggerRecordProgress(0x10);

				aAnswerDateAndTime = (CDLAnswerDateAndTime)SendReadCommand(new CDLCommandReadDateAndTime(LoggerDateAndTimeRequest.LoggerDateAndTime));
				result._DateTime = aAnswerDateAndTime.DateTime;
				ReadLoggerRecordProgress(0x11);

				CDLAnswerPasswords aAnswerPasswords = (CDLAnswerPasswords)SendReadCommand(new CDLCommandReadPasswords());
				result._PasswordDownload = aAnswerPasswords.ReadoutPassword;
				result._PasswordProgramming = aAnswerPasswords.ProgramPassword;
				result._MasterPasscode = aAnswerPasswords.MasterPassword;
				ReadLoggerRecordProgress(0x12);

				CDLAnswerStoragePeriod aAnswerStoragePeriod = (CDLAnswerStoragePeriod)SendReadCommand(new CDLCommandReadStoragePeriod(StoragePeriodRequest.DaysHours));
				result._DaysHours = (byte)aAnswerStoragePeriod.Value;
				ReadLoggerRecordProgress(0x13);

				aAnswerStoragePeriod = (CDLAnswerStoragePeriod)SendReadCommand(new CDLCommandReadStoragePeriod(StoragePeriodRequest.WeeksDays));
				result._WeeksDays = (byte)aAnswerStoragePeriod.Value;
				ReadLoggerRecordProgress(0x14);

				// Alarm settings may be unsupported. A null answer leaves the matching record
				// field unchanged.
				CDLAnswerAlarmSMS aAnswerAlarmSMS = (CDLAnswerAlarmSMS)SendReadCommandAlarmConfig(new CDLCommandReadAlarmSetting(AlarmSettingRequest.RisingAlarmSMS), result.AlarmConfigContext);
				if (aAnswerAlarmSMS != null)
					result._AlarmRaisingSMS = aAnswerAlarmSMS.SMS;
				ReadLoggerRecordProgress(0x15);

				aAnswerAlarmSMS = (CDLAnswerAlarmSMS)SendReadCommandAlarmConfig(new CDLCommandReadAlarmSetting(AlarmSettingRequest.FallingAlarmSMS), result.AlarmConfigContext);
				if (aAnswerAlarmSMS != null)
					result._AlarmFallingSMS = aAnswerAlarmSMS.SMS;
				ReadLoggerRecordProgress(0x16);

				CDLAnswerAlarmChannelMask aAnswerAlarmChannelMask = (CDLAnswerAlarmChannelMask)SendReadCommandAlarmConfig(new CDLCommandReadAlarmSetting(AlarmSettingRequest.ChannelAlarmMask), result.AlarmConfigContext);
				if (aAnswerAlarmChannelMask != null)
					result._AlarmMask = aAnswerAlarmChannelMask.Mask;
				ReadLoggerRecordProgress(0x17);

				CDLAnswerAlarmStatus aAnswerAlarmStatus = (CDLAnswerAlarmStatus)SendReadCommandAlarmConfig(new CDLCommandReadAlarmSetting(AlarmSettingRequest.AlarmStatus), result.AlarmConfigContext);
				if (aAnswerAlarmStatus != null)
					result._AlarmStatus = aAnswerAlarmStatus.Status;
				ReadLoggerRecordProgress(0x18);

				CDLAnswerAlarmType aAnswerAlarmType = (CDLAnswerAlarmType)SendReadCommandAlarmConfig(new CDLCommandReadAlarmSetting(AlarmSettingRequest.AlarmType), result.AlarmConfigContext);
				if (aAnswerAlarmType != null)
					result._AlarmType = aAnswerAlarmType.AlarmType;
				ReadLoggerRecordProgress(0x19);

				CDLAnswerChannelStatus aAnswerChannelStatus = (CDLAnswerChannelStatus)SendReadCommand(new CDLCommandReadChannelStatus());
				result._EnabledChannelCount = aAnswerChannelStatus.EnabledChannelCount;
				ReadLoggerRecordProgress(0x1A);

				// Modes are read with SendCommand, so an error answer doesn't abort the read. Such
				// a channel keeps the default character and is skipped below. Only 'D' and 'A'
				// count toward the channel progress.
				char[] aChannelMode = new char[4];
				int progressFactor = 0;
				for (int i = 0; i < aChannelCount; i++)
				{
					CDLAnswerChannelMode aAnswerChannelMode = (CDLAnswerChannelMode)SendCommand(new CDLCommandReadChannelMode(i));
					ReadLoggerRecordProgress(0x1A + i);
					if (!aAnswerChannelMode.IsError)
					{
						aChannelMode[i] = aAnswerChannelMode.ChannelMode;
						if (aAnswerChannelMode.ChannelMode == 'D')
							progressFactor += coReadChannelPulseStepCount;
						else if (aAnswerChannelMode.ChannelMode == 'A')
							progressFactor += coReadChannelAnalogStepCount;
					}
				}
				// Channel progress is scaled so the sum of the per-mode step counts covers
				// coReadChannelRecordsProgressMax. Example: two pulse channels give 28 steps, so
				// 50000 / 28 = 1785 per step. If no channel answers D or A, progressFactor is 0
				// and no channel progress is reported.
				_ProgressFactor = progressFactor > 0 ? coReadChannelRecordsProgressMax / progressFactor : 0;
				_ProgressOffset = 0;
				// Pulse channels are read by their slot number i and analog ones by i + 4, which
				// is also the bit tested for the channel and alarm enabled state. For example, an
				// analog channel in slot 2 is read as channel 6.
				for (int i = 0; i < aChannelCount; i++)
				{
					if (aChannelMode[i] == 'D')
					{
						ChannelRecordPulse aChannel = ReadChannelPulse(i, result.AlarmConfigContext);
						aChannel._Enabled = aAnswerChannelStatus.IsEnabled(i);
						// The alarm counts as disabled when the alarm mask could not be read.
						aChannel.Alarm._Enabled = aAnswerAlarmChannelMask != null && aAnswerAlarmChannelMask.IsEnabled(i);

						result.ChannelRecords.Add(aChannel);
						// The offset grows by the step count of the channel just read, so the next
						// channel's progress continues from there.
						_ProgressOffset += coReadChannelPulseStepCount;
					}
					else if (aChannelMode[i] == 'A')
					{
						ChannelRecordAnalog aChannel = ReadChannelAnalog(i + 4, result.AlarmConfigContext);
						aChannel._Enabled = aAnswerChannelStatus.IsEnabled(i + 4);
						aChannel.Alarm._Enabled = aAnswerAlarmChannelMask != null && aAnswerAlarmChannelMask.IsEnabled(i + 4);

						result.ChannelRecords.Add(aChannel);
						_ProgressOffset += coReadChannelAnalogStepCount;
					}
				}
				// Reports the end of the full scale whatever step count the channels used.
				DoProgressChanged(coReadLoggerProgressMax, coReadLoggerProgressMax);
			}
			finally
			{
				_Bussy--;
			}
			return result;
		}

		/// <summary>
		/// Reads a pulse channel by its slot number and labels it with the slot plus one, so slot 0
		/// becomes "1D".
		/// </summary>
		private ChannelRecordPulse ReadChannelPulse(int aChannel, AlarmConfigContext aAlarmConfigContext)
		{
			ChannelRecordPulse result = new ChannelRecordPulse();
			result._NumberMode = (aChannel + 1).ToString() + 'D';
			result._Index = aChannel;

			ReadChannel(aChannel, result, aAlarmConfigContext);

			CDLAnswerChannelMeasuringParametersDigital aAnswerChannelMeasuringParameters = (CDLAnswerChannelMeasuringParametersDigital)SendReadCommand(new CDLCommandReadChannelMeasuringParameters(aChannel));
			result._PulseValue = aAnswerChannelMeasuringParameters.PulseValue;
			result._MeasurementUnit = aAnswerChannelMeasuringParameters.MeasuringUnit;
			ReadChannelRecordProgress(0xa);

			CDLAnswerPulsePredivider aAnswerPulsePredivider = (CDLAnswerPulsePredivider)SendReadCommand(new CDLCommandReadPulsePredivider(aChannel));
			result._PreDivider = aAnswerPulsePredivider.Predivider;
			ReadChannelRecordProgress(0xb);

			CDLAnswerChannelPulseCounter aAnswerChannelPulseCounter = (CDLAnswerChannelPulseCounter)SendReadCommand(new CDLCommandReadChannelPulseCounter(aChannel));
			// The stored reading is the raw count times the pulse value times the predivider: 1000
			// pulses with a pulse value of 0.01 and a predivider of 10 give 100.
			result._CounterReading = aAnswerChannelPulseCounter.Value * result._PulseValue * result._PreDivider;
			ReadChannelRecordProgress(0xc);

			CDLAnswerChannelMeasuringInformationDisplay aAnswerChannelMeasuringInformationDisplay = (CDLAnswerChannelMeasuringInformationDisplay)SendReadCommand(new CDLCommandReadChannelMeasuringInformation(aChannel, ChannelMeasuringInformationRequest.DisplayUnitFactor));
			result._DisplayUnit = aAnswerChannelMeasuringInformationDisplay.DisplayUnit;
			result._DisplayFactor = Unit.CorrectDisplayFactor(aAnswerChannelMeasuringInformationDisplay.DisplayFactor);
			ReadChannelRecordProgress(0xd);

			// Alarm criteria are stored together with copies of the channel's pulse value,
			// predivider, unit and display factor, so the alarm record can scale its limits on its
			// own.
			CDLAnswerAlarmCriteria aAnswerAlarmCriteria = (CDLAnswerAlarmCriteria)SendReadCommandAlarmConfig(new CDLCommandReadAlarmSetting(AlarmSettingRequest.ChannelAlarmCriteria, aChannel), aAlarmConfigContext);
			if (aAnswerAlarmCriteria != null)
			{
				AlarmRecordPulse aAlarm = (AlarmRecordPulse)result.Alarm;
				aAlarm._PulseValue = result._PulseValue;
				aAlarm._PreDivider = result._PreDivider;
				aAlarm._Unit = result._DisplayUnit;
				aAlarm._DisplayFactor = Unit.CorrectDisplayFactor(result._DisplayFactor);
				aAlarm._Lower = aAnswerAlarmCriteria.Min;
				aAlarm._Upper = aAnswerAlarmCriteria.Max;
				aAlarm._TimeInterval = aAnswerAlarmCriteria.Time;
				aAlarm._MaxCounter = aAnswerAlarmCriteria.Count;
			}
			ReadChannelRecordProgress(0xe);
			return result;
		}

		/// <summary>
		/// aChannel is the protocol number 4 to 7. The label and Index go back to the slot, so 5
		/// gives "2A" and Index 1.
		/// </summary>
		private ChannelRecordAnalog ReadChannelAnalog(int aChannel, AlarmConfigContext aAlarmConfigContext)
		{
			ChannelRecordAnalog result = new ChannelRecordAnalog();
			result._NumberMode = (aChannel - 3).ToString() + 'A';
			result._Index = aChannel - 4;

			ReadChannel(aChannel, result, aAlarmConfigContext);

			CDLAnswerChannelMeasuringParametersAnalog aAnswerChannelMeasuringParameters = (CDLAnswerChannelMeasuringParametersAnalog)SendReadCommand(new CDLCommandReadChannelMeasuringParameters(aChannel));
			result._LowerScale = aAnswerChannelMeasuringParameters.LowerScale;
			result._UpperScale = aAnswerChannelMeasuringParameters.UpperScale;
			result._MeasurementUnit = aAnswerChannelMeasuringParameters.MeasuringUnit;
			ReadChannelRecordProgress(10);

			CDLAnswerMeasuringInterval aAnswerMeasuringInterval = (CDLAnswerMeasuringInterval)SendReadCommand(new CDLCommandReadMeasuringInterval(aChannel));
			result._SamplingRate = aAnswerMeasuringInterval.MeasuringInterval;
			ReadChannelRecordProgress(11);

			CDLAnswerChannelMeasuringInformationScale aAnswerChannelMeasuringInformation = (CDLAnswerChannelMeasuringInformationScale)SendReadCommand(new CDLCommandReadChannelMeasuringInformation(aChannel, ChannelMeasuringInformationRequest.ZeroFullScale));
			result._ZeroScale = aAnswerChannelMeasuringInformation.ZeroScale;
			result._FullScale = aAnswerChannelMeasuringInformation.FullScale;
			ReadChannelRecordProgress(12);

			CDLAnswerMemoryThreshold aAnswerMemoryThreshold = (CDLAnswerMemoryThreshold)SendReadCommand(new CDLCommandReadMemoryThreshold(aChannel));
			// The raw threshold is scaled by (upper - lower) / (full - zero): a raw value of 100
			// with lower 0, upper 10, zero 0 and full 1000 gives 1.
			result._MemoryThreshold = aAnswerMemoryThreshold.Value * (result._UpperScale - result._LowerScale) / (result.FullScale - result.ZeroScale);
			ReadChannelRecordProgress(13);

			// Alarm criteria are stored together with copies of the channel's scale values and
			// unit, so the alarm record can convert its limits on its own.
			CDLAnswerAlarmCriteria aAnswerAlarmCriteria = (CDLAnswerAlarmCriteria)SendReadCommandAlarmConfig(new CDLCommandReadAlarmSetting(AlarmSettingRequest.ChannelAlarmCriteria, aChannel), aAlarmConfigContext);
			if (aAnswerAlarmCriteria != null)
			{
				AlarmRecordAnalog aAlarm = (AlarmRecordAnalog)result.Alarm;
				aAlarm._LowerScale = result._LowerScale;
				aAlarm._UpperScale = result._UpperScale;
				aAlarm._ZeroScale = result._ZeroScale;
				aAlarm._FullScale = result._FullScale;
				aAlarm._Unit = result._MeasurementUnit;
				aAlarm._Lower = aAnswerAlarmCriteria.Min;
				aAlarm._Upper = aAnswerAlarmCriteria.Max;
				aAlarm._TimeInterval = aAnswerAlarmCriteria.Time;
				aAlarm._MaxCounter = aAnswerAlarmCriteria.Count;
			}
			ReadChannelRecordProgress(0x0E);

			CDLAnswerDamping aAnswerDamping = (CDLAnswerDamping)SendReadCommand(new CDLCommandReadDamping(aChannel));
			result._Damping = aAnswerDamping.Value;
			ReadChannelRecordProgress(0x0E);

			return result;
		}

		/// <summary>
		/// Reads the fields common to both channel kinds: name, comment, five memos and the two
		/// alarm counters, using the protocol channel number.
		/// </summary>
		private void ReadChannel(int aChannel, ChannelRecord aChannelRecord, AlarmConfigContext aAlarmConfigContext)
		{
			CDLAnswerChannelIdentification aAnswerChannelIdentification = (CDLAnswerChannelIdentification)SendReadCommand(new CDLCommandReadChannelIdentification(aChannel));
			aChannelRecord._Name = aAnswerChannelIdentification.ChannelName;
			ReadChannelRecordProgress(1);

			CDLAnswerChannelComment aAnswerChannelComment = (CDLAnswerChannelComment)SendReadCommand(new CDLCommandReadChannelComment(aChannel));
			aChannelRecord._Comment = aAnswerChannelComment.Comment;
			ReadChannelRecordProgress(2);

			// Memos are always read as five separate commands, indexed 0 to 4.
			string[] aMemo = new string[5];
			for (int i = 0; i < 5; i++)
			{
				CDLAnswerChannelMemos aAnswerChannelMemos = (CDLAnswerChannelMemos)SendReadCommand(new CDLCommandReadChannelMemos(aChannel, i));
				aMemo[i] = aAnswerChannelMemos.Text;
				ReadChannelRecordProgress(2 + i);
			}
			aChannelRecord._UserMemo = aMemo;

			CDLAnswerAlarmCounter aAnswerAlarmCounter = (CDLAnswerAlarmCounter)SendReadCommandAlarmConfig(new CDLCommandReadAlarmSetting(AlarmSettingRequest.ChannelAlarmCounter, aChannel), aAlarmConfigContext);
			if (aAnswerAlarmCounter != null)
				aChannelRecord.Alarm._Counter = aAnswerAlarmCounter.Value;
			ReadChannelRecordProgress(8);

			CDLAnswerAlarmTimeCounter aAnswerAlarmTimeCounter = (CDLAnswerAlarmTimeCounter)SendReadCommandAlarmConfig(new CDLCommandReadAlarmSetting(AlarmSettingRequest.ChannelAlarmTimeCounter, aChannel), aAlarmConfigContext);
			if (aAnswerAlarmTimeCounter != null)
				aChannelRecord.Alarm._TimeActivation = aAnswerAlarmTimeCounter.Value;
			ReadChannelRecordProgress(9);
		}

		/// <summary>
		/// Reports a logger step as value times _ProgressFactor on the 100000 scale; does nothing
		/// without a listener.
		/// </summary>
		private void ReadLoggerRecordProgress(int aValue)
		{
			if (ProgressChanged != null)
				DoProgressChanged(aValue * _ProgressFactor, coReadLoggerProgressMax);
		}

		/// <summary>
		/// Channel progress starts at 50000 and adds (offset + step) times the factor. Example:
		/// with a factor of 1785 and one pulse channel already read (offset 14), step 1 reports
		/// 50000 + 15 * 1785 = 76775.
		/// </summary>
		private void ReadChannelRecordProgress(int aValue)
		{
			if (ProgressChanged != null)
				DoProgressChanged(coReadLoggerRecordProgressMax + (_ProgressOffset + aValue) * _ProgressFactor, coReadLoggerProgressMax);
		}

		/// <summary>
		/// Opens the session and reads the identification and passwords. It returns null when
		/// either answer is null; error answers are not checked.
		/// </summary>
		public PasswordSet ReadPasswords(string aLoggerID)
		{
			PasswordSet result = null;
			_Bussy++;
			try
			{
				Open(aLoggerID);
				CDLAnswerLoggerIdentification aAnswerLoggerIdentification = (CDLAnswerLoggerIdentification)SendCommand(new CDLCommandReadLoggerIdentification());
				if (aAnswerLoggerIdentification != null)
				{
					CDLAnswerPasswords aAnswerPasswords = (CDLAnswerPasswords)SendCommand(new CDLCommandReadPasswords());
					if (aAnswerPasswords != null)
					{
						result = new PasswordSet();
						result._Area = aAnswerLoggerIdentification.Area;
						result._Site = aAnswerLoggerIdentification.Site;
						result._LoggerID = aAnswerLoggerIdentification.Logger;
						result._Reading = aAnswerPasswords.ReadoutPassword;
						result._Programming = aAnswerPasswords.ProgramPassword;
						result._MasterPasscode = aAnswerPasswords.MasterPassword;
						return result;
					}
				}
			}
			finally
			{
				_Bussy--;
			}
			return result;
		}

		/// <summary>
		/// Doesn't call Open, so it needs an active session. Pulse bits 0 to 3 and analog bits 4 to
		/// 7 both map to slots 0 to 3; if both bits of a slot are set, the analog context replaces
		/// the pulse one.
		/// </summary>
		public LoggerDataContext ReadLoggerDataContext(bool aUseChannelDisplayFactor)
		{
			LoggerDataContext result = new LoggerDataContext();
			_Bussy++;
			try
			{
				CDLAnswerChannelStatus aAnswerChannelStatus = (CDLAnswerChannelStatus)SendCommand(new CDLCommandReadChannelStatus());
				for (int i = 0; i < 4; i++)
				{
					if (aAnswerChannelStatus.IsEnabled(i))
						result.ChannelContext[i] = ReadChannelDataContextPulse(i, aUseChannelDisplayFactor);
				}
				for (int i = 4; i < 8; i++)
				{
					if (aAnswerChannelStatus.IsEnabled(i))
						result.ChannelContext[i - 4] = ReadChannelDataContextAnalog(i, aUseChannelDisplayFactor);
				}
			}
			finally
			{
				_Bussy--;
			}
			return result;
		}

		private ChannelDataContext ReadChannelDataContextPulse(int aChannel, bool aUseChannelDisplayFactor)
		{
			CDLAnswerPulsePredivider aAnswerPulsePredivider = (CDLAnswerPulsePredivider)SendCommand(new CDLCommandReadPulsePredivider(aChannel));
			CDLAnswerChannelMeasuringParametersDigital aAnswerChannelMeasuringParameters = (CDLAnswerChannelMeasuringParametersDigital)SendCommand(new CDLCommandReadChannelMeasuringParameters(aChannel));
			ChannelDataContextPulse result = new ChannelDataContextPulse();
			// The pulse sampling rate is fixed at 20, and the factor is the pulse value times the
			// predivider.
			result._SamplingRate = 20;
			result._Factor = aAnswerChannelMeasuringParameters.PulseValue * aAnswerPulsePredivider.Predivider;
			// Without the channel display factor the factor is 1, so values stay in the measuring
			// unit.
			if (aUseChannelDisplayFactor)
			{
				CDLAnswerChannelMeasuringInformationDisplay aAnswerChannelMeasuringInformation = (CDLAnswerChannelMeasuringInformationDisplay)SendCommand(new CDLCommandReadChannelMeasuringInformation(aChannel, ChannelMeasuringInformationRequest.DisplayUnitFactor));
				result._DisplayFactor = aAnswerChannelMeasuringInformation.DisplayFactor;
			}
			else
				result._DisplayFactor = 1;
			CDLAnswerChannelPulseCounter aAnswerChannelPulseCounter = (CDLAnswerChannelPulseCounter)SendCommand(new CDLCommandReadChannelPulseCounter(aChannel));
			result._PulseCounter = aAnswerChannelPulseCounter.Value;
			return result;
		}

		private ChannelDataContext ReadChannelDataContextAnalog(int aChannel, bool aUseChannelDisplayFactor)
		{
			CDLAnswerMeasuringInterval aAnswerMeasuringInterval = (CDLAnswerMeasuringInterval)SendCommand(new CDLCommandReadMeasuringInterval(aChannel));
			CDLAnswerChannelMeasuringParametersAnalog aAnswerChannelMeasuringParameters = (CDLAnswerChannelMeasuringParametersAnalog)SendCommand(new CDLCommandReadChannelMeasuringParameters(aChannel));
			CDLAnswerChannelMeasuringInformationScale aAnswerChannelMeasuringInformation = (CDLAnswerChannelMeasuringInformationScale)SendCommand(new CDLCommandReadChannelMeasuringInformation(aChannel, ChannelMeasuringInformationRequest.ZeroFullScale));
			ChannelDataContextAnalog result = new ChannelDataContextAnalog();
			result._SamplingRate = aAnswerMeasuringInterval.MeasuringInterval.TotalMilliseconds;
			// The factor converts raw counts to the measuring range, and the shift adds the lower
			// scale. Example: lower 0, upper 1000, zero 0 and full 100 give a factor of 10, so a
			// raw threshold of 5 becomes 50.
			result._Factor = (aAnswerChannelMeasuringParameters.UpperScale - aAnswerChannelMeasuringParameters.LowerScale) / (aAnswerChannelMeasuringInformation.FullScale - aAnswerChannelMeasuringInformation.ZeroScale);
			result._Shift = aAnswerChannelMeasuringParameters.LowerScale;
			CDLAnswerMemoryThreshold aAnswerMemoryThreshold = (CDLAnswerMemoryThreshold)SendCommand(new CDLCommandReadMemoryThreshold(aChannel));
			result._MemoryThreshold = result._Factor * aAnswerMemoryThreshold.Value;
			// The display factor is 1 on both branches.
			if (aUseChannelDisplayFactor)
				result._DisplayFactor = 1;
			else
				result._DisplayFactor = 1;
			return result;
		}

		/// <summary>
		/// Writes only what differs between the old and new records, then the channel enable mask
		/// and the activity flag. Progress runs on a scale of 13.
		/// </summary>
		public void ProgramLogger(LoggerRecord aOldValues, LoggerRecord aNewValues, bool aChangeLoggerActivity)
		{
			_Bussy++;
			try
			{
				DoProgressChanged(0, ProgramLoggerProgressMax);
				// The session is opened with the old ID because the identification may be changed
				// by the next write.
				Open(aOldValues.LoggerID);
				DoProgressChanged(1, ProgramLoggerProgressMax);

				if (aNewValues.Area != aOldValues.Area || aNewValues.Site != aOldValues.Site || aNewValues.LoggerID != aOldValues.LoggerID)
					SendWriteCommand(new CDLCommandWriteLoggerIdentification(aNewValues.Area, aNewValues.Site, aNewValues.LoggerID));
				DoProgressChanged(2, ProgramLoggerProgressMax);

				if (aNewValues.Comment != aOldValues.Comment)
					SendWriteCommand(new CDLCommandWriteLoggerComment(aNewValues.Comment));
				DoProgressChanged(3, ProgramLoggerProgressMax);

				// Only the AutomaticClearMemory bit is compared, but the whole new status byte is
				// sent.
				if ((LoggerStatusByteA.AutomaticClearMemory & aNewValues._StatusAMemoryModeOverflow) != (LoggerStatusByteA.AutomaticClearMemory & aOldValues._StatusAMemoryModeOverflow))
					SendWriteCommand(new CDLCommandWriteStatusBytes(StatusBytesRequest.SAtoC, aNewValues._StatusAMemoryModeOverflow));
				DoProgressChanged(4, ProgramLoggerProgressMax);

				if (aNewValues.MeasureStart != aOldValues.MeasureStart || aNewValues.MeasureEnd != aOldValues.MeasureEnd)
					SendWriteCommand(new CDLCommandWriteMeasuringPeriod(aNewValues.MeasureStart, aNewValues.MeasureEnd));
				DoProgressChanged(5, ProgramLoggerProgressMax);

				if (aNewValues.DayPeriodStart != aOldValues.DayPeriodStart || aNewValues.DayPeriodEnd != aOldValues.DayPeriodEnd)
					SendWriteCommand(new CDLCommandWriteDailyMeasuringPeriod(aNewValues.DayPeriodStart, aNewValues.DayPeriodEnd));
				DoProgressChanged(6, ProgramLoggerProgressMax);

				if ((byte)aNewValues.Status6LoggerLanguage != (byte)aOldValues.Status6LoggerLanguage)
					SendWriteCommand(new CDLCommandWriteStatusBytes(StatusBytesRequest.S4to6, aNewValues.Status6LoggerLanguage));
				DoProgressChanged(7, ProgramLoggerProgressMax);

				// Bit i marks an enabled pulse channel in slot i and bit i + 4 an enabled analog
				// one. Pulse in slot 0 and analog in slot 2 give bits 0 and 6, which is 0x41.
				ChannelMask aOldMask = 0;
				ChannelMask aNewMask = 0;
				// The old record must hold at least as many channel records as the new one, since
				// both are indexed by the same i.
				for (int i = 0; i < aNewValues.ChannelRecords.Count; i++)
				{
					if (aOldValues.ChannelRecords[i] is ChannelRecordPulse && aOldValues.ChannelRecords[i].Enabled)
						aOldMask |= (ChannelMask)(1 << i);
					else if (aOldValues.ChannelRecords[i] is ChannelRecordAnalog && aOldValues.ChannelRecords[i].Enabled)
						aOldMask |= (ChannelMask)(1 << (i + 4));
					if (aNewValues.ChannelRecords[i] is ChannelRecordPulse)
					{
						// The per-channel activity flag is true only when the activity is being
						// changed and the logger will end up active.
						ProgramChannelPulse(aOldValues.ChannelRecords[i], (ChannelRecordPulse)aNewValues.ChannelRecords[i], aChangeLoggerActivity && aNewValues.Active);
						if (aNewValues.ChannelRecords[i].Enabled)
							aNewMask |= (ChannelMask)(1 << i);
					}
					else if (aNewValues.ChannelRecords[i] is ChannelRecordAnalog)
					{
						ProgramChannelAnalog(aOldValues.ChannelRecords[i], (ChannelRecordAnalog)aNewValues.ChannelRecords[i], aChangeLoggerActivity && aNewValues.Active);
						if (aNewValues.ChannelRecords[i].Enabled)
							aNewMask |= (ChannelMask)(1 << (i + 4));
					}
					DoProgressChanged(8 + i, ProgramLoggerProgressMax);
				}
				// The mask is written when it changed or whenever the activity changes.
				if (aChangeLoggerActivity || aOldMask != aNewMask)
					SendWriteCommand(new CDLCommandWriteChannelStatus(aNewMask));
				DoProgressChanged(12, ProgramLoggerProgressMax);

				// The activity is written last, after all channel settings are in place.
				if (aChangeLoggerActivity)
					SendWriteCommand(new CDLCommandWriteLoggerActivity(aNewValues.Active));
				DoProgressChanged(ProgramLoggerProgressMax, ProgramLoggerProgressMax);
			}
			finally
			{
				_Bussy--;
			}
		}

		/// <summary>
		/// If the old record is not a pulse channel (the mode changed), every pulse setting is
		/// written.
		/// </summary>
		private void ProgramChannelPulse(ChannelRecord aOldValues, ChannelRecordPulse aNewValues, bool aChangeLoggerActivity)
		{
			ProgramChannel(aOldValues, aNewValues, aChangeLoggerActivity);

			ChannelRecordPulse aOld = (aOldValues is ChannelRecordPulse ? (ChannelRecordPulse)aOldValues : null);
			if (aOld == null || aOld.CounterReading != aNewValues.CounterReading)
			{
				// The reading is converted back to a raw count by dividing by the pulse value and
				// the predivider and rounding: 100 / 0.01 / 10 gives 1000.
				int value = (int)Math.Round(aNewValues.CounterReading / aNewValues.PulseValue / aNewValues.PreDivider);
				SendWriteCommand(new CDLCommandWriteChannelPulseCounter(aNewValues.Index, value));
			}

			if (aOld == null || (aOld.PulseValue != aNewValues.PulseValue || aOldValues.MeasurementUnit != aNewValues.MeasurementUnit))
				SendWriteCommand(new CDLCommandWriteChannelMeasuringParameters(aNewValues.Index, aNewValues.MeasurementUnit, aNewValues.PulseValue));

			if (aOld == null || (aOld.DisplayUnit != aNewValues.DisplayUnit || aOld.DisplayFactor != aNewValues.DisplayFactor))
				SendWriteCommand(new CDLCommandWriteChannelMeasuringInformation(aNewValues.Index, ChannelMeasuringInformationRequest.DisplayUnitFactor, aNewValues.DisplayUnit, aNewValues.DisplayFactor));

			// The predivider is also rewritten whenever the activity changes, even if it is
			// unchanged.
			if (aChangeLoggerActivity || aOld == null || aOld.PreDivider != aNewValues.PreDivider)
				SendWriteCommand(new CDLCommandWritePulsePredivider(aNewValues.Index, aNewValues.PreDivider));
		}

		/// <summary>
		/// Writes the analog settings that changed, using protocol channel slot + 4; a record that
		/// was not analog before gets every setting written.
		/// </summary>
		private void ProgramChannelAnalog(ChannelRecord aOldValues, ChannelRecordAnalog aNewValues, bool aChangeLoggerActivity)
		{
			ProgramChannel(aOldValues, aNewValues, aChangeLoggerActivity);
			ChannelRecordAnalog aOld = (aOldValues is ChannelRecordAnalog ? (ChannelRecordAnalog)aOldValues : null);
			int aIndex = aNewValues.Index + 4;

			if (aOld == null
				|| (aOld.LowerScale != aNewValues.LowerScale || aOld.UpperScale != aNewValues.UpperScale || aOld.MeasurementUnit != aNewValues.MeasurementUnit))
				SendWriteCommand(new CDLCommandWriteChannelMeasuringParameters(aIndex, aNewValues.LowerScale, aNewValues.MeasurementUnit, aNewValues.UpperScale));

			if (aOld == null
				|| (aOld.MemoryThreshold != aNewValues.MemoryThreshold || aOld.LowerScale != aNewValues.LowerScale || aOld.UpperScale != aNewValues.UpperScale))
			{
				// A new record with a full scale of 0 takes its zero and full scale from the
				// logger first, so the threshold conversion below has real values.
				if (aNewValues.FullScale == 0)
				{
					CDLAnswerChannelMeasuringInformationScale aAnswerChannelMeasuringInformation = (CDLAnswerChannelMeasuringInformationScale)SendCommand(new CDLCommandReadChannelMeasuringInformation(aIndex, ChannelMeasuringInformationRequest.ZeroFullScale));
					if (aAnswerChannelMeasuringInformation == null)
						throw new Exception(Properties.Resources.EvalTerminated);
					aNewValues._ZeroScale = aAnswerChannelMeasuringInformation.ZeroScale;
					aNewValues._FullScale = aAnswerChannelMeasuringInformation.FullScale;
				}
				// This is the inverse of the read scaling: threshold * (full - zero) / (upper -
				// lower), rounded. A threshold of 1 with full 1000, zero 0, upper 10 and lower 0
				// gives 100.
				int value = (int)Math.Round(aNewValues.MemoryThreshold * (aNewValues.FullScale - aNewValues.ZeroScale) / (aNewValues.UpperScale - aNewValues.LowerScale));
				SendWriteCommand(new CDLCommandWriteMemoryThreshold(aIndex, value));
			}
			if (aChangeLoggerActivity || aOld == null || aOld.SamplingRate != aNewValues.SamplingRate)
				SendWriteCommand(new CDLCommandWriteMeasuringInterval(aIndex, aNewValues.SamplingRate));
		}

		/// <summary>
		/// Writes the common channel fields that changed. The mode is always written when the
		/// activity changes.
		/// </summary>
		private void ProgramChannel(ChannelRecord aOldValues, ChannelRecord aNewValues, bool aChangeLoggerActivity)
		{
			int aIndex = aNewValues.Index;
			if (aNewValues.Mode == 'A')
				aIndex += 4;

			// The mode is written with the slot index 0 to 3, while name, comment and memos use
			// the protocol index, which is slot + 4 for analog channels.
			if (aChangeLoggerActivity || aOldValues.Mode != aNewValues.Mode)
				SendWriteCommand(new CDLCommandWriteChannelMode(aNewValues.Index, aNewValues.Mode));
			if (aOldValues.Name != aNewValues.Name)
				SendWriteCommand(new CDLCommandWriteChannelIdentification(aIndex, aNewValues.Name));
			if (aOldValues.Comment != aNewValues.Comment)
				SendWriteCommand(new CDLCommandWriteChannelComment(aIndex, aNewValues.Comment));
			// If any of the five memos differs, all five are written.
			bool same = true;
			for (int j = 0; j < 5; j++)
			{
				if (aOldValues.UserMemo[j] != aNewValues.UserMemo[j])
				{
					same = false;
					break;
				}
			}
			if (!same)
			{
				for (int j = 0; j < 5; j++)
					SendWriteCommand(new CDLCommandWriteChannelMemos(aIndex, j, aNewValues.UserMemo[j]));
			}
		}

		/// <summary>
		/// Reports whether the mode or the main scaling fields differ. The casts rely on the mode
		/// check above, since equal modes mean equal record kinds.
		/// </summary>
		private bool ChannelProgramChanged(ChannelRecord aOldValues, ChannelRecord aNewValues)
		{
			if (aOldValues.Mode != aNewValues.Mode)
				return true;
			if (aNewValues is ChannelRecordPulse)
			{
				ChannelRecordPulse oldPulse = (ChannelRecordPulse)aOldValues;
				ChannelRecordPulse newPulse = (ChannelRecordPulse)aNewValues;
				return oldPulse.CounterReading != newPulse.CounterReading
					|| oldPulse.PulseValue != newPulse.PulseValue
					|| oldPulse.MeasurementUnit != newPulse.MeasurementUnit
					|| oldPulse.PreDivider != newPulse.PreDivider
					|| oldPulse.DisplayUnit != newPulse.DisplayUnit;
			}
			else
			{
				ChannelRecordAnalog oldAnalog = (ChannelRecordAnalog)aOldValues;
				ChannelRecordAnalog newAnalog = (ChannelRecordAnalog)aNewValues;
				return oldAnalog.LowerScale != newAnalog.LowerScale
					|| oldAnalog.UpperScale != newAnalog.UpperScale
					|| oldAnalog.MeasurementUnit != newAnalog.MeasurementUnit
					|| oldAnalog.SamplingRate != newAnalog.SamplingRate
					|| oldAnalog.MemoryThreshold != newAnalog.MemoryThreshold;
			}
		}

		/// <summary>
		/// Opens the session and writes all three passwords in one command, with progress on a
		/// scale of 2.
		/// </summary>
		public void PasswordChange(string aLoggerID, string aPasswordDownload, string aPasswordProgramming, string aMasterPasscode)
		{
			_Bussy++;
			try
			{
				DoProgressChanged(0, PasswordChangeProgressMax);
				Open(aLoggerID);
				DoProgressChanged(1, PasswordChangeProgressMax);
				SendWriteCommand(new CDLCommandWritePasswords(aPasswordDownload, aPasswordProgramming, aMasterPasscode));
				DoProgressChanged(2, PasswordChangeProgressMax);
			}
			finally
			{
				_Bussy--;
			}
		}

		/// <summary>
		/// Writes alarm criteria for up to four slots, then the alarm mask and the alarm type.
		/// </summary>
		public void UpdateAlarmSetting(string aLoggerID, AlarmRecord[] aOldAlarmSetting, AlarmRecord[] aNewAlarmSetting, AlarmType aAlarmType)
		{
			_Bussy++;
			try
			{
				DoProgressChanged(0, AlarmChangeProgressMax);
				Open(aLoggerID);
				DoProgressChanged(1, AlarmChangeProgressMax);
				ChannelMask aAlarmMask = 0;
				// Both arrays need four entries. A null new entry leaves that channel's criteria
				// alone and its mask bit clear.
				for (int i = 0; i < 4; i++)
				{

					AlarmRecord aNewValues = aNewAlarmSetting[i];
					if (aNewValues != null)
					{
						int aChannelIndex;
						if (aNewValues is AlarmRecordPulse)
							aChannelIndex = i;
						else
							aChannelIndex = i + 4;
						if (aNewValues.Enabled)
							aAlarmMask |= (ChannelMask)(1 << aChannelIndex);
						UpdateAlarmSetting(aChannelIndex, aOldAlarmSetting[i], aNewValues);
					}
					DoProgressChanged(1 + i, AlarmChangeProgressMax);
				}
				// The mask is always written, so channels without a new alarm setting end up
				// disabled.
				SendWriteCommand(new CDLCommandWriteAlarmSetting(AlarmSettingRequest.ChannelAlarmMask, aAlarmMask));

				DoProgressChanged(6, AlarmChangeProgressMax);

				// The AlarmContact flag follows the mask: it is cleared when no channel alarm is
				// enabled and set otherwise.
				if (aAlarmMask == 0)
					aAlarmType &= ~AlarmType.AlarmContact;
				else
					aAlarmType |= AlarmType.AlarmContact;

				SendWriteCommand(new CDLCommandWriteAlarmSetting(AlarmSettingRequest.AlarmType, aAlarmType));
				DoProgressChanged(7, AlarmChangeProgressMax);
			}
			finally
			{
				_Bussy--;
			}
		}

		/// <summary>
		/// The criteria are written when there is no old setting or when lower, upper or interval
		/// changed. Lower and upper are cast to int, so 2.7 is sent as 2.
		/// </summary>
		private void UpdateAlarmSetting(int aChannelIndex, AlarmRecord aOldAlarmSetting, AlarmRecord aNewAlarmSetting)
		{
			if (aOldAlarmSetting == null
				|| aOldAlarmSetting._Lower != aNewAlarmSetting._Lower || aOldAlarmSetting._Upper != aNewAlarmSetting._Upper || aOldAlarmSetting._TimeInterval != aNewAlarmSetting._TimeInterval)
				SendWriteCommand(new CDLCommandWriteAlarmSetting(AlarmSettingRequest.ChannelAlarmCriteria, aChannelIndex, (int)aNewAlarmSetting._Lower, (int)aNewAlarmSetting._Upper, aNewAlarmSetting._TimeInterval, 0));
		}

		/// <summary>
		/// Returns DateTime.MinValue when no answer came back, and throws on an error answer.
		/// </summary>
		public DateTime ReadLoggerDateTime(string aLoggerID)
		{
			DateTime result = DateTime.MinValue;
			_Bussy++;
			try
			{
				DoProgressChanged(0, 2);
				Open(aLoggerID);
				DoProgressChanged(1, 2);
				CDLAnswerDateAndTime aAnswerDateAndTime = (CDLAnswerDateAndTime)SendCommand(new CDLCommandReadDateAndTime(LoggerDateAndTimeRequest.LoggerDateAndTime));
				if (aAnswerDateAndTime != null && aAnswerDateAndTime.IsError)
					throw new Exception(Properties.Resources.LoggerReadFailed);
				if (aAnswerDateAndTime != null)
					result = aAnswerDateAndTime.DateTime;
				DoProgressChanged(2, 2);
			}
			finally
			{
				_Bussy--;
			}
			return result;
		}

		/// <summary>
		/// Sends the PC's current time and returns the date and time from the logger's answer, or
		/// MinValue when no answer came back.
		/// </summary>
		public DateTime WriteCurrentDateTime(string aLoggerID)
		{
			DateTime result = DateTime.MinValue;
			_Bussy++;
			try
			{
				DoProgressChanged(0, 2);
				Open(aLoggerID);
				DoProgressChanged(1, 2);
				CDLAnswerDateAndTime aAnswerDateAndTime = (CDLAnswerDateAndTime)SendCommand(new CDLCommandWriteDateAndTime(DateTime.Now));
				if (aAnswerDateAndTime != null && aAnswerDateAndTime.IsError)
					throw new Exception(Properties.Resources.ProgrammingFailed);
				if (aAnswerDateAndTime != null)
					result = aAnswerDateAndTime.DateTime;
				DoProgressChanged(2, 2);
			}
			finally
			{
				_Bussy--;
			}
			return result;
		}

		/// <summary>
		/// The placeholder header for unused channel slots is built once and shared. It is filled
		/// with the filler byte, with structure bytes at positions 0 and 247.
		/// </summary>
		private static byte[] _emptyChannelHeader;
		private static byte[] emptyChannelHeader
		{
			get
			{
				if (_emptyChannelHeader == null)
				{
					_emptyChannelHeader = new byte[DataFileDetailedChannelHeader.Size];
					for (int i = 0; i < DataFileDetailedChannelHeader.Size; i++ )
						_emptyChannelHeader[i] = DataFileDetailed.coFillerByte;
					_emptyChannelHeader[0] = DataFileDetailed.coStructureByte;
					_emptyChannelHeader[247] = DataFileDetailed.coStructureByte;
				}
				return _emptyChannelHeader;
			}
		}

		/// <summary>
		/// Downloads all detailed data blocks into a temporary file, refreshing header values from
		/// the logger first, and then moves the file to the next numbered name.
		/// </summary>
		public void DowloadDetailedDataManual(LoggerRecord aLogger)
		{
			string path = null;
			FileStream aFile = null;
			_Bussy++;
			try
			{
				// A first-saved time equal to DateTime.MinValue means the logger holds nothing to
				// download.
				CDLAnswerDateAndTime aAnswerDateAndTime = (CDLAnswerDateAndTime)SendReadCommand(new CDLCommandReadDateAndTime(LoggerDateAndTimeRequest.FirstValueSaved));
				if (aAnswerDateAndTime.DateTime == DateTime.MinValue)
					throw new Exception(Properties.Resources.NothingToDownload);
				DoProgressChanged(0, DownloadDetailedDataProgressMax);

				Open(aLogger.LoggerID);
				DoProgressChanged(1, DownloadDetailedDataProgressMax);

				// Status bytes, memory use and alarm status are refreshed so the written header
				// matches the logger now.
				UpdateLoggerHeader(aLogger);
				byte[] aDataFile = aLogger.GetDetailedFileLoggerHeader();
				string aDirectory = LoggerDataStore.GetLoggerDirecrory(aLogger.Area, aLogger.Site, aLogger.LoggerID);
				Directory.CreateDirectory(aDirectory);
				path = CheckPathInDirectory(aDirectory, Path.Combine(aDirectory, aLogger.LoggerID + ".DETtmp"));
				aFile = new FileStream(path, FileMode.Create);
				aFile.Write(aDataFile, 0, DataFileDetailedLoggerHeader.Size);
				// Exactly four channel headers are always written; disabled or missing slots get
				// the empty header.
				for (int i = 0; i < 4; i++)
				{
					if (i < aLogger.ChannelRecords.Count && aLogger.ChannelRecords[i].Enabled)
					{
						if (aLogger.ChannelRecords[i].Mode == 'D')
							UpdateChannelHeaderPulse((ChannelRecordPulse)aLogger.ChannelRecords[i], aLogger.AlarmConfigContext);
						else
							UpdateChannelHeaderAnalog((ChannelRecordAnalog)aLogger.ChannelRecords[i], aLogger.AlarmConfigContext);
						aDataFile = aLogger.ChannelRecords[i].GetDetailedFileChannelHeader();
						aFile.Write(aDataFile, 0, DataFileDetailedChannelHeader.Size);
					}
					else
					{
						aFile.Write(emptyChannelHeader, 0, DataFileDetailedChannelHeader.Size);
						DoProgressChanged(DownloadLoggerHeaderProgressMax + (i + 1) * DownloadChannelHeaderProgressMax, DownloadDetailedDataProgressMax);
					}
				}

				CDLAnswerStatusBytes aAnswerStatusBytes = (CDLAnswerStatusBytes)SendReadCommand(new CDLCommandReadStatusBytes(StatusBytesRequest.S1to3));
				int aCaparity = ((LoggerStatusByte3)aAnswerStatusBytes.StatusByte[3]).KiloBytes;
				CDLAnswerMemoryUsage aAnswerMemoryUsage = (CDLAnswerMemoryUsage)SendReadCommand(new CDLCommandReadMemoryUsage());
				int aMemoryUsage = aAnswerMemoryUsage.Value;
				// The block estimate is capacity * 4 * usage / 200, with a minimum of 1. For
				// example, 128 and 50 give 128 blocks.
				int aApproximateCountOfBlocks = aCaparity * 4 * aMemoryUsage / 200;
				if (aApproximateCountOfBlocks < 1)
					aApproximateCountOfBlocks = 1;

				CDLAnswerDetailedData aAnswerDetailedData = null;
				int blockNo = 0;
				while (true)
				{
					// Block progress starts after the 96 header units. With 128 estimated blocks,
					// block 64 reports 96 + 500 = 596, and the value is capped one below the
					// maximum of 1096.
					int progress = DownloadFileHeaderProgressMax + blockNo * DownloadDataBlocksProgressMax / aApproximateCountOfBlocks;
					if (progress >= DownloadDetailedDataProgressMax)
						progress = DownloadDetailedDataProgressMax - 1;
					DoProgressChanged(progress, DownloadDetailedDataProgressMax);
					// Each block gets up to three reads; a bad checksum counts as a failure, and
					// the third failure aborts the download.
					for (int attempt = 0; attempt < 3; attempt++)
					{
						try
						{
							aAnswerDetailedData = (CDLAnswerDetailedData)SendReadCommand(new CDLCommandReadDetailedData(blockNo));

							if (!aAnswerDetailedData.IsCheckSumValid)
								throw new Exception(Properties.Resources.DetailedDataDamaged);
							break;
						}
						catch (Exception e1)
						{
							if (attempt >= 2)
								throw e1;
							else
								DoLogWrite(Properties.Resources.DetailedBlockReadFailed + ": " + e1.Message);
						}
					}
					// Empty blocks are read but not written. Each written block is one structure
					// byte followed by 246 data bytes.
					if (!aAnswerDetailedData.IsBlockEmpty)
					{
						aFile.WriteByte(DataFileDetailed.coStructureByte);
						aFile.Write(aAnswerDetailedData.Block, 0, 246);
					}
					if (aAnswerDetailedData.IsLastBlock)
						break;
					blockNo++;
				}
				// The header is patched after the data because the last-saved time is read once
				// all blocks are in.
				UpdateLoggerTimestamps(aLogger, aFile);
				DoProgressChanged(DownloadDetailedDataProgressMax, DownloadDetailedDataProgressMax);
				aFile.Close();

				string aNextFileName = GetNextDetailedFileName(aLogger);
				File.Move(path, aNextFileName);
			}
			catch (Exception e)
			{
				// On any failure the partial temporary file is closed and deleted before the
				// exception is rethrown, so only complete downloads get a numbered name.
				if (aFile != null)
				{
					aFile.Close();
					File.Delete(path);
				}
				_Bussy--;
				throw e;
			}
			_Bussy--;
		}

		/// <summary>
		/// Reads the last-saved time from the logger and patches it and the PC download time into
		/// the file header at their fixed offsets; the file position is left inside the header.
		/// </summary>
		private void UpdateLoggerTimestamps(LoggerRecord aLogger, FileStream aFile)
		{
			CDLAnswerDateAndTime aAnswerDateAndTime = (CDLAnswerDateAndTime)SendReadCommand(new CDLCommandReadDateAndTime(LoggerDateAndTimeRequest.LastValueSaved));
			aLogger._LastValueSaved = aAnswerDateAndTime.DateTime;
			aFile.Seek(DataFileDetailedLoggerHeader.offsetLastValue, SeekOrigin.Begin);
			// The answer bytes from index 2 on give the 14 bytes stored at the last-value offset.
			aFile.Write(aAnswerDateAndTime.Bytes, 2, 14);
			DateTime date = DateTime.Now;
			aLogger._PCDownloadDate = date.Date;
			aLogger._PCDownloadTime = date.TimeOfDay;
			byte[] datetime = new byte[16];
			// The PC time is written as 16 ASCII digits: four for the year, then two each for
			// month, day, hour, minute, second and hundredths.
			Encoding.ASCII.GetBytes(DateTime.Now.ToString("yyyyMMddHHmmssff", System.Globalization.CultureInfo.InvariantCulture), 0, 16, datetime, 0);
			aFile.Seek(DataFileDetailedLoggerHeader.offsetPCDownloadDate, SeekOrigin.Begin);
			aFile.Write(datetime, 0, 16);
		}

		/// <summary>
		/// Same file layout as the manual download, but it uses the header values already in the
		/// record and reads no header data from the logger; no progress is reported for blocks.
		/// </summary>
		public void DowloadDetailedDataAuto(LoggerRecord aLogger)
		{
			string path = null;
			FileStream aFile = null;
			_Bussy++;
			try
			{
				byte[] aDataFile = aLogger.GetDetailedFileLoggerHeader();
				string aDirectory = LoggerDataStore.GetLoggerDirecrory(aLogger.Area, aLogger.Site, aLogger.LoggerID);
				Directory.CreateDirectory(aDirectory);
				path = CheckPathInDirectory(aDirectory, Path.Combine(aDirectory, aLogger.LoggerID + ".DETtmp"));
				aFile = new FileStream(path, FileMode.Create);
				aFile.Write(aDataFile, 0, DataFileDetailedLoggerHeader.Size);
				for (int i = 0; i < 4; i++)
				{
					if (i < aLogger.ChannelRecords.Count && aLogger.ChannelRecords[i].Enabled)
					{
						aDataFile = aLogger.ChannelRecords[i].GetDetailedFileChannelHeader();
						aFile.Write(aDataFile, 0, DataFileDetailedChannelHeader.Size);
					}
					else
					{
						aFile.Write(emptyChannelHeader, 0, DataFileDetailedChannelHeader.Size);
						DoProgressChanged(DownloadLoggerHeaderProgressMax + (i + 1) * DownloadChannelHeaderProgressMax, DownloadDetailedDataProgressMax);
					}
				}

				int aApproximateCountOfBlocks = aLogger.ApproximateDetailedBlockCount;
				if (aApproximateCountOfBlocks < 1)
					aApproximateCountOfBlocks = 1;

				CDLAnswerDetailedData aAnswerDetailedData = null;
				for (int blockNo = 0; ; blockNo++)
				{
					for (int attempt = 0; attempt < 3; attempt++)
					{
						try
						{
							aAnswerDetailedData = (CDLAnswerDetailedData)SendReadCommand(new CDLCommandReadDetailedData(blockNo));
							if (!aAnswerDetailedData.IsCheckSumValid)
								throw new Exception(Properties.Resources.DetailedDataDamaged);
							break;
						}
						catch (Exception e1)
						{
							if (attempt >= 2)
								throw e1;
							else
								DoLogWrite(Properties.Resources.DetailedBlockReadFailed + ": " + e1.Message);
						}
					}
					if (!aAnswerDetailedData.IsBlockEmpty)
					{
						aFile.WriteByte(DataFileDetailed.coStructureByte);
						aFile.Write(aAnswerDetailedData.Block, 0, 246);
					}
					if (aAnswerDetailedData.IsLastBlock)
						break;
				}
				UpdateLoggerTimestamps(aLogger, aFile);
				aFile.Close();

				string aNextFileName = GetNextDetailedFileName(aLogger);
				File.Move(path, aNextFileName);
			}
			catch (Exception e)
			{
				if (aFile != null)
				{
					aFile.Close();
					File.Delete(path);
				}
				_Bussy--;
				throw e;
			}
			_Bussy--;
		}

		/// <summary>
		/// Both paths are made absolute and the candidate must begin with the base plus a
		/// separator. Example: base "data" and path "data/a/x" pass, while "data/../x" resolves
		/// outside the base and throws. The original path is returned.
		/// </summary>
		private static string CheckPathInDirectory(string aBaseDirectory, string aPath)
		{
			string aBase = Path.GetFullPath(string.IsNullOrEmpty(aBaseDirectory) ? "." : aBaseDirectory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			string aFull = Path.GetFullPath(aPath) + Path.DirectorySeparatorChar;
			if (!aFull.StartsWith(aBase, StringComparison.OrdinalIgnoreCase))
				throw new Exception("Invalid file name: " + aPath);
			return aPath;
		}

		/// <summary>
		/// Scans the logger's folder for the highest numeric extension and returns the next one
		/// with three digits. With .000 and .007 present the result ends in .008; with none it ends
		/// in .000. Extensions like .DETtmp fail to parse and are ignored.
		/// </summary>
		private string GetNextDetailedFileName(LoggerRecord aLogger)
		{
			string aDirectoryName = CheckPathInDirectory(ApplicationOptions.DataPath, Path.Combine(ApplicationOptions.DataPath, aLogger.Area + Path.DirectorySeparatorChar + aLogger.Site + Path.DirectorySeparatorChar + aLogger.LoggerID));
			Directory.CreateDirectory(aDirectoryName);
			int aIndex = -1;
			DirectoryInfo aDirectory = new DirectoryInfo(aDirectoryName);
			foreach (FileInfo aInfo in aDirectory.GetFiles())
			{
				int aNumber;
				if (aInfo.Extension != "" && int.TryParse(aInfo.Extension.Substring(1), out aNumber))
				{
					if (aNumber > aIndex)
						aIndex = aNumber;
				}
			}
			aIndex++;
			return CheckPathInDirectory(aDirectoryName, aDirectoryName + Path.DirectorySeparatorChar + aLogger.LoggerID + '.' + aIndex.ToString("000"));
		}

		/// <summary>
		/// Refreshes the status bytes, memory use and alarm status in the record. Progress runs on
		/// its own scale of 5.
		/// </summary>
		private void UpdateLoggerHeader(LoggerRecord aLogger)
		{
			CDLAnswerStatusBytes aAnswerStatusBytes = (CDLAnswerStatusBytes)SendReadCommand(new CDLCommandReadStatusBytes(StatusBytesRequest.S1to3));
			aLogger._Status1GeneralErrors = (LoggerStatusByte1)aAnswerStatusBytes.StatusByte[1];
			aLogger._Status2SpecificErrors = (LoggerStatusByte2)aAnswerStatusBytes.StatusByte[2];
			aLogger._Status3MemoryLayout = (LoggerStatusByte3)aAnswerStatusBytes.StatusByte[3];
			DoProgressChanged(1, UpdateLoggerHeaderProgressMax);

			aAnswerStatusBytes = (CDLAnswerStatusBytes)SendReadCommand(new CDLCommandReadStatusBytes(StatusBytesRequest.S7to9));
			aLogger._Status8SupplyVoltage = (LoggerStatusByte8)aAnswerStatusBytes.StatusByte[8];
			aLogger._Status9BatteryLife = (LoggerStatusByte9)aAnswerStatusBytes.StatusByte[9];
			DoProgressChanged(2, UpdateLoggerHeaderProgressMax);

			aAnswerStatusBytes = (CDLAnswerStatusBytes)SendReadCommand(new CDLCommandReadStatusBytes(StatusBytesRequest.SAtoC));
			aLogger._StatusAMemoryModeOverflow = (LoggerStatusByteA)aAnswerStatusBytes.StatusByte[0xA];
			aLogger._StatusBDaylightSavingTime = (LoggerStatusByteB)aAnswerStatusBytes.StatusByte[0xB];
			DoProgressChanged(3, UpdateLoggerHeaderProgressMax);

			CDLAnswerMemoryUsage aAnswerMemoryUsage = (CDLAnswerMemoryUsage)SendReadCommand(new CDLCommandReadMemoryUsage());
			aLogger._MemoryUsed = aAnswerMemoryUsage.Percentage;
			DoProgressChanged(4, UpdateLoggerHeaderProgressMax);

			CDLAnswerAlarmStatus aAnswerAlarmStatus = (CDLAnswerAlarmStatus)SendReadCommandAlarmConfig(new CDLCommandReadAlarmSetting(AlarmSettingRequest.AlarmStatus), aLogger.AlarmConfigContext);
			// When alarm status is unsupported, it is stored as an empty mask.
			if (aAnswerAlarmStatus != null)
				aLogger._AlarmStatus = aAnswerAlarmStatus.Status;
			else
				aLogger._AlarmStatus = (ChannelMask)0;
			DoProgressChanged(UpdateLoggerHeaderProgressMax, UpdateLoggerHeaderProgressMax);
		}

		/// <summary>
		/// Refreshes both alarm counters of one channel by protocol number; unsupported settings
		/// keep their values.
		/// </summary>
		private void UpdateChannelHeader(int aChannelNumber, ChannelRecord aChannel, AlarmConfigContext aAlarmConfigContext)
		{
			CDLAnswerAlarmCounter aAnswerAlarmCounter = (CDLAnswerAlarmCounter)SendReadCommandAlarmConfig(new CDLCommandReadAlarmSetting(AlarmSettingRequest.ChannelAlarmCounter, aChannelNumber), aAlarmConfigContext);
			if (aAnswerAlarmCounter != null)
				aChannel.Alarm._Counter = aAnswerAlarmCounter.Value;
			DoProgressChanged(1, UpdateChannelHeaderProgressMax);

			CDLAnswerAlarmTimeCounter aAnswerAlarmTimeCounter = (CDLAnswerAlarmTimeCounter)SendReadCommandAlarmConfig(new CDLCommandReadAlarmSetting(AlarmSettingRequest.ChannelAlarmTimeCounter, aChannelNumber), aAlarmConfigContext);
			if (aAnswerAlarmTimeCounter != null)
				aChannel.Alarm._TimeActivation = aAnswerAlarmTimeCounter.Value;
			DoProgressChanged(2, UpdateChannelHeaderProgressMax);
		}

		/// <summary>
		/// Also refreshes the pulse counter, scaled by the stored pulse value and predivider, and
		/// the alarm limits.
		/// </summary>
		private void UpdateChannelHeaderPulse(ChannelRecordPulse aChannel, AlarmConfigContext aAlarmConfigContext)
		{
			int aChannelNumber = aChannel.Index;
			UpdateChannelHeader(aChannelNumber, aChannel, aAlarmConfigContext);

			CDLAnswerChannelPulseCounter aAnswerChannelPulseCounter = (CDLAnswerChannelPulseCounter)SendReadCommand(new CDLCommandReadChannelPulseCounter(aChannelNumber));
			double aCounterReading = aAnswerChannelPulseCounter.Value * aChannel.PulseValue * aChannel.PreDivider;
			aChannel._CounterReading = aCounterReading;
			DoProgressChanged(3, UpdateChannelHeaderPulseProgressMax);

			CDLAnswerAlarmCriteria aAnswerAlarmCriteria = (CDLAnswerAlarmCriteria)SendReadCommandAlarmConfig(new CDLCommandReadAlarmSetting(AlarmSettingRequest.ChannelAlarmCriteria, aChannelNumber), aAlarmConfigContext);
			if (aAnswerAlarmCriteria != null)
			{
				aChannel.Alarm._Lower = aAnswerAlarmCriteria.Min;
				aChannel.Alarm._Upper = aAnswerAlarmCriteria.Max;
			}
			DoProgressChanged(4, UpdateChannelHeaderPulseProgressMax);
		}

		/// <summary>
		/// Analog channels use protocol number slot + 4, and only their alarm limits are refreshed
		/// beyond the counters.
		/// </summary>
		private void UpdateChannelHeaderAnalog(ChannelRecordAnalog aChannel, AlarmConfigContext aAlarmConfigContext)
		{
			int aChannelNumber = aChannel.Index + 4;
			UpdateChannelHeader(aChannelNumber, aChannel, aAlarmConfigContext);

			CDLAnswerAlarmCriteria aAnswerAlarmCriteria = (CDLAnswerAlarmCriteria)SendReadCommandAlarmConfig(new CDLCommandReadAlarmSetting(AlarmSettingRequest.ChannelAlarmCriteria, aChannelNumber), aAlarmConfigContext);
			if (aAnswerAlarmCriteria != null)
			{
				aChannel.Alarm._Lower = aAnswerAlarmCriteria.Min;
				aChannel.Alarm._Upper = aAnswerAlarmCriteria.Max;
			}
			DoProgressChanged(3, UpdateChannelHeaderAnalogProgressMax);
		}

		/// <summary>
		/// Downloads the daily statistics first and then the hourly ones.
		/// </summary>
		public void DowloadStatisticalData(LoggerRecord aLogger)
		{
			DowloadStatisticalData(aLogger, DataFileStatisticaOptions.DYS);
			DowloadStatisticalData(aLogger, DataFileStatisticaOptions.HRS);
		}

		/// <summary>
		/// Reads statistical blocks and splits their items into per-channel files named after the
		/// channel, merging them into existing files. A file is saved only if it received at least
		/// one record.
		/// </summary>
		public void DowloadStatisticalData(LoggerRecord aLogger, DataFileStatisticaOptions aOptions)
		{
			const int UpdateProgressFactor = 15;
			_Bussy++;
			try
			{
				StatisticalDataRequest aStatisticalDataRequest;
				string aExtension;
				CDLCommandReadDateAndTime aCommand;
				if (aOptions == DataFileStatisticaOptions.DYS)
				{
					aStatisticalDataRequest = StatisticalDataRequest.Daily;
					aExtension = ".DYS";
					aCommand = new CDLCommandReadDateAndTime(LoggerDateAndTimeRequest.FirstStoredDailyData);
				}
				else
				{
					aStatisticalDataRequest = StatisticalDataRequest.Hourly;
					aExtension = ".HRS";
					aCommand = new CDLCommandReadDateAndTime(LoggerDateAndTimeRequest.FirstStoredHourlyData);
				}

				CDLAnswerDateAndTime aAnswerDateAndTime = (CDLAnswerDateAndTime)SendReadCommand(aCommand);
				DateTime aFirstData = aAnswerDateAndTime.DateTime;


				// The arrays are indexed by channel record position, and the channel number in
				// each data item selects the entry; disabled channels keep null and their items
				// are skipped.
				DataFileStatistical[] aStatisticalFile = new DataFileStatistical[aLogger.ChannelRecords.Count];
				ChannelDataContext[] aChannelDataContext = new ChannelDataContext[aLogger.ChannelRecords.Count];
				bool[] aChannelDataContextUsed = new bool[aLogger.ChannelRecords.Count];
				for (int i = 0; i < aStatisticalFile.Length; i++)
				{
					ChannelRecord aChannel = aLogger.ChannelRecords[i];
					if (aChannel.Enabled)
					{
						string aDirectoryName = CheckPathInDirectory(ApplicationOptions.DataPath, Path.Combine(ApplicationOptions.DataPath, aLogger.Area + Path.DirectorySeparatorChar + aLogger.Site + Path.DirectorySeparatorChar + aLogger.LoggerID));
						Directory.CreateDirectory(aDirectoryName);
                        string aData = CheckPathInDirectory(aDirectoryName, Path.Combine(aDirectoryName, aChannel.Name + aExtension));
                        aStatisticalFile[i] = new DataFileStatistical();
						aStatisticalFile[i].Path = aData;
						// An existing file is loaded and its records are set up for the new first
						// date before the header is refilled, so new records join the old data.
						if (File.Exists(aData))
						{
							aStatisticalFile[i].LoadData();
							aStatisticalFile[i].InitRecords(aOptions, aFirstData);
						}
						FillStatisticalHeader(aStatisticalFile[i], aLogger, aChannel, aOptions, aFirstData);
						aChannelDataContext[i] = CreateChannelDataContext(aChannel);
					}
				}

				// The buffer holds leftover bytes from the previous block plus one new block;
				// aDataFileMembers is how many bytes are valid.
				byte[] aDataFile = new byte[492];
				byte[] aDataItemOut = new byte[5];
				int aCommandNo = 0;
				int aBufferIndex = 0;
				int aValueCounter = 0;
				byte aBufferType = 0;
				int aDataFileMembers = 0;
				int indexOfInstant = 0;
				int indexOfMin = 0;
				int indexOfMax = 0;
				int aProgressCounter = 0;

				// The progress maximum is an estimate from the days since the first data. For
				// example, 101 days with four channels on a daily download give 101 * 15 * 4 / 246
				// + 1 = 25.
				int aProgressMax = (DateTime.Now - aFirstData).Days + 1;
				if (aOptions == DataFileStatisticaOptions.DYS)
					aProgressMax = aProgressMax * UpdateProgressFactor * aLogger.ChannelRecords.Count / 246 + 1;
				else
					aProgressMax = aProgressMax * UpdateProgressFactor * 24 * aLogger.ChannelRecords.Count / 246 + 1;
				DoProgressChanged(0, aProgressMax);
				CDLAnswerStatisticalData aAnswerStatisticalData = null;

				while (true)
				{
					// Size 1 with an empty buffer forces a refill, so the first pass fetches block
					// 0.
					int aBufferItemSize = 1;
					if (aBufferIndex < aDataFileMembers)
					{
						aBufferType = aDataFile[aBufferIndex];
						// A type byte of 0x00 or the end-of-data byte ends the stream.
						if (aBufferType == 0x00 || aBufferType == DataFileDetailed.coEndOfDataByte)
							break;
						aBufferItemSize = DataFileDetailedItemDataEvent.GetItemSize(aBufferType);
					}

					// When the next item would run past the valid bytes, the remaining bytes move
					// to the front and the next block is appended after them. Example: 3 bytes
					// left and an item of 5 means the block is copied in at offset 3.
					if (aBufferIndex + aBufferItemSize > aDataFileMembers)
					{
						int lenToMove = aDataFileMembers - aBufferIndex;
						if (lenToMove > 0)
							Array.Copy(aDataFile, aBufferIndex, aDataFile, 0, lenToMove);
						aBufferIndex = 0;
						for (int attempt = 0; attempt < 3; attempt++)
						{
							try
							{
								aAnswerStatisticalData = (CDLAnswerStatisticalData)SendReadCommand(new CDLCommandReadStatisticalData(aStatisticalDataRequest, aCommandNo));
								break;
							}
							catch (Exception e2)
							{
								if (attempt >= 2)
									throw e2;
								else
									DoLogWrite(Properties.Resources.StatisticalBlockReadFailed + ": " + e2.Message);
							}
						}
						DoProgressChanged(aProgressCounter++, aProgressMax);
						aCommandNo++;
						Array.Copy(aAnswerStatisticalData.Block, 0, aDataFile, lenToMove, aAnswerStatisticalData.Block.Length);
						aDataFileMembers = lenToMove + aAnswerStatisticalData.Block.Length;

						aBufferType = aDataFile[aBufferIndex];
						if (aBufferType == 0x00 || aBufferType == DataFileDetailed.coEndOfDataByte)
							break;
						aBufferItemSize = DataFileDetailedItemDataEvent.GetItemSize(aBufferType);
					}

					Array.Copy(aDataFile, aBufferIndex, aDataItemOut, 0, aBufferItemSize);
					DataFileDetailedDataEventValue aStatisticalValue = new DataFileDetailedDataEventValue(aDataItemOut);
					int aChannel = aStatisticalValue.ChannelNo;
					if (aStatisticalFile[aChannel] != null)
					{
						// Items come in groups of three (instant, minimum, maximum). The counter
						// is shared by all channels and advances only for channels with a file.
						switch (aValueCounter)
						{
							case 0:
								indexOfInstant = aStatisticalValue.Index;
								aValueCounter = 1;
								break;
							case 1:
								indexOfMin = aStatisticalValue.Index;
								aValueCounter = 2;
								break;
							case 2:
								indexOfMax = aStatisticalValue.Index;
								aValueCounter = 0;
								DataFileStatistical.Record aStatisticalRecord;
								// A third item with all of bits 0x70 set in its first byte adds a
								// null record, so the slot is kept without values.
								if ((aStatisticalValue.Bytes[0] & 0x70) == 0x70)
									aStatisticalRecord = null;
								else
									aStatisticalRecord = new DataFileStatistical.Record(aChannelDataContext[aChannel].GetStatisticalValue(indexOfInstant), aChannelDataContext[aChannel].GetStatisticalValue(indexOfMin), aChannelDataContext[aChannel].GetStatisticalValue(indexOfMax));
								aChannelDataContextUsed[aChannel] = true;
								aStatisticalFile[aChannel].Records.Add(aStatisticalRecord);
								break;
						}
					}
					aBufferIndex += aBufferItemSize;
				}

				for (int i = 0; i < aStatisticalFile.Length; i++)
				{
					DataFileStatistical aStatistics = aStatisticalFile[i];
					// The last date is the first date plus one day or one hour for each record
					// after the first.
					if (aStatistics != null && aChannelDataContextUsed[i])
					{
						if (aOptions == DataFileStatisticaOptions.DYS)
							aStatistics.LastValue = aStatistics.FirstValue.AddDays(aStatistics.Records.Count - 1);
						else
							aStatistics.LastValue = aStatistics.FirstValue.AddHours(aStatistics.Records.Count - 1);
						aStatistics.Save(aStatistics.Path);
					}
				}
				DoProgressChanged(aProgressMax, aProgressMax);
			}
			finally
			{
				_Bussy--;
			}
		}

		/// <summary>
		/// Copies the logger properties and then the pulse or analog channel properties into the
		/// file header; other modes get only the logger part.
		/// </summary>
		private void FillStatisticalHeader(DataFileStatistical aFile, LoggerRecord aLogger, ChannelRecord aChannel, DataFileStatisticaOptions aOptions, DateTime aFirstValue)
		{
			aFile.LoadLoggerProperties(aLogger, aOptions, aFirstValue);
			switch (aChannel.Mode)
			{
				case 'D':
					aFile.LoadChannelPropertiesPulse((ChannelRecordPulse)aChannel, 0);
					break;
				case 'A':
					aFile.LoadChannelPropertiesAnalog((ChannelRecordAnalog)aChannel, 0);
					break;
			}
		}

		/// <summary>
		/// Deletes all stored data on the logger without opening a session, so it needs an active
		/// one.
		/// </summary>
		public void ClearLoggerData()
		{
			SendWriteCommand(new CDLCommandDeleteLoggerData(DeleteLoggerDataRequest.All));
		}

		/// <summary>
		/// Builds a conversion context from the stored channel record instead of reading the
		/// logger.
		/// </summary>
		private ChannelDataContext CreateChannelDataContext(ChannelRecord aChannel)
		{
			if (aChannel is ChannelRecordPulse)
				return CreateChannelDataContextPulse((ChannelRecordPulse)aChannel);
			else
				return CreateChannelDataContextAnalog((ChannelRecordAnalog)aChannel);
		}

		/// <summary>
		/// Uses the fixed sampling rate of 20, the pulse value times the predivider as the factor,
		/// and the channel's own display factor.
		/// </summary>
		private ChannelDataContext CreateChannelDataContextPulse(ChannelRecordPulse aChannel)
		{
			ChannelDataContextPulse result = new ChannelDataContextPulse();
			result._SamplingRate = 20;
			result._Factor = aChannel.PulseValue * aChannel.PreDivider;
			result._DisplayFactor = aChannel.DisplayFactor;
			return result;
		}

		private ChannelDataContext CreateChannelDataContextAnalog(ChannelRecordAnalog aChannel)
		{
			ChannelDataContextAnalog result = new ChannelDataContextAnalog();
			result._SamplingRate = aChannel._SamplingRate.TotalMilliseconds;
			// Uses the same scaling as ReadChannelDataContextAnalog, but takes the values from the
			// record; the display factor is always 1.
			result._Factor = (aChannel.UpperScale - aChannel.LowerScale) / (aChannel.FullScale - aChannel.ZeroScale);
			result._Shift = aChannel.LowerScale;
			result._MemoryThreshold = result._Factor * aChannel._MemoryThreshold;
			result._DisplayFactor = 1;
			return result;
		}

		/// <summary>
		/// Masks certain protocol lines, optionally adds a timestamp, and passes the text to
		/// LogWrite; without a listener it does nothing.
		/// </summary>
		protected void DoLogWrite(string aMessage)
		{
			if (LogWrite != null)
			{
				// The first few prefix characters and the last three characters are kept and
				// everything between becomes '*', so the length doesn't change. A 15-character
				// line starting with ">> **Y" keeps those 6 characters, gets 6 stars, and ends
				// with its last 3.
				if (aMessage.StartsWith(">> **Y") && aMessage.Length > 9)
					aMessage = ">> **Y" + new string('*', aMessage.Length - 9) + aMessage.Substring(aMessage.Length - 3, 3);
				else if (aMessage.StartsWith("<< Y"))
					aMessage = "<< Y" + new string('*', aMessage.Length - 7) + aMessage.Substring(aMessage.Length - 3, 3);
				if (AppendTimestamp)
					aMessage = DateTime.Now.ToString("HH:mm:ss.fff") + "  " + aMessage;
				LogWrite(aMessage);
			}
		}

		/// <summary>
		/// Besides notifying the listener, it pumps the message loop, so the UI stays responsive
		/// during long blocking exchanges even without a listener.
		/// </summary>
		protected void DoProgressChanged(int aValue, int aMax)
		{
			if (ProgressChanged != null)
				ProgressChanged(aValue, aMax);
			Application.DoEvents();
		}

	}
}
