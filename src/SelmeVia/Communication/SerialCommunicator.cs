using System;
using System.Text;
using System.IO.Ports;
using System.Threading;

namespace SelmeVia.Communication
{
	/// <summary>
	/// Communicator that uses serial port
	/// </summary>
	public class SerialCommunicator : Communicator
	{
		/// <summary>
		/// Indices into SerialParamNames and DefaultParamValues. Parameters are added in array
		/// order and read both by index and by name, so the arrays and these constants must keep
		/// the same order.
		/// </summary>
		public const int ComNumber = 0;
		public const int ComBaudRate = 1;
		public const int ComParity = 2;
		public const int ComDataBits = 3;
		public const int ComStopBits = 4;
		public const int ComDTREnable = 5;
		public const int ComRTSEnable = 6;
		public const int ComInitDelay = 7;
		/// <summary>
		/// Names of connection parameters.
		/// </summary>
		public static string[] SerialParamNames = { "ComNumber", "BaudRate", "Parity", "DataBits", "StopBits", "DTREnable", "RTSEnable", "InitDelay" };
		/// <summary>
		/// Default values of connection parameters.
		/// </summary>
		public static string[] DefaultParamValues = { "", "2400", "None", "8", "One", "False", "False", "0" };

		/// <summary>
		/// Baud rate to change after send.
		/// </summary>
		public int BaudRateAfterSend;

		private static System.Resources.ResourceManager rm = new ResourceManagerEx("SelmeVia.Communication.SerialCommunicator");
		private static string rsPortInfo { get { return rm.GetString("PortInfo"); } }
		private static string rsSerialLine { get { return rm.GetString("SerialLine"); } }
		private static string rsSettingDTR { get { return rm.GetString("SettingDTR"); } }
		private static string rsClearingDTR { get { return rm.GetString("ClearingDTR"); } }
		private static string rsSettingRTS { get { return rm.GetString("SettingRTS"); } }
		private static string rsClearingRTS { get { return rm.GetString("ClearingRTS"); } }
		private static string rsChangingBaudrate { get { return rm.GetString("ChangingBaudrateTo"); } }
		private static string rsChangingParity { get { return rm.GetString("ChangingParityTo"); } }
		private static string rsChangingStopBits { get { return rm.GetString("ChangingStopBitsTo"); } }
		private static string rsChangingDataBits { get { return rm.GetString("ChangingDatabitsTo"); } }
		private static string rsDelayAfterOpen { get { return rm.GetString("DelayAfterOpen"); } }
		private static string rsPortError { get { return rm.GetString("PortError"); } }
		private static string rsInvalidStopBits { get { return rm.GetString("InvalidStopBits"); } }
		private static string rsInvalidParity { get { return rm.GetString("InvalidParity"); } }

		private SerialPort comPort;

		/// <summary>
		/// Constructs serial communicator that uses serial port.
		/// </summary>
		public SerialCommunicator()
		{
			comPort = new SerialPort();
			// Read is only asked for BytesToRead bytes, so it should not wait.
			comPort.ReadTimeout = 0;
			// Handlers are attached once, and every open and close reuses this SerialPort.
			comPort.DataReceived += dataReceived;
			comPort.ErrorReceived += errorReceived;
		}

		/// <summary>
		/// Changes port baud rate.
		/// </summary>
		/// <param name="baud">New baud rate.</param>
		/// <returns>Operation result. True if operation is successfully finished othrwise false.</returns>
		public bool ChangeBaudrate(int baud)
		{
			if (baud != comPort.BaudRate)
			{
				ShowProgress(String.Format(rsChangingBaudrate, baud));
				comPort.BaudRate = baud;
				// ConnectionParams is updated too, because getCommunicationTime, and so every
				// timeout, reads the rate from there.
				ConnectionParams[SerialParamNames[ComBaudRate]] = baud.ToString();
				RefreshState();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Changes port parity bits.
		/// </summary>
		/// <param name="parity">New parity.</param>
		/// <returns>Operation result. True if operation is successfully finished othrwise false.</returns>
		public bool ChangeParity(string parity)
		{
			Parity newParity = getParityFromParam(parity);
			if (newParity != comPort.Parity)
			{
				ShowProgress(String.Format(rsChangingParity, parity));
				comPort.Parity = newParity;
				ConnectionParams[SerialParamNames[ComParity]] = parity;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Chanes port stop bits quantity.
		/// </summary>
		/// <param name="stopBits">New stop bits quantity.</param>
		/// <returns>Operation result. True if operation is successfully finished othrwise false.</returns>
		public bool ChangeStopBits(string stopBits)
		{
			StopBits newStopBits = getStopBitsFromParam(stopBits);
			if (newStopBits != comPort.StopBits)
			{
				ShowProgress(String.Format(rsChangingStopBits, stopBits));
				comPort.StopBits = newStopBits;
				ConnectionParams[SerialParamNames[ComStopBits]] = stopBits;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Changes port data bits.
		/// </summary>
		/// <param name="dataBits">New data bits.</param>
		/// <returns>Operation result. True if operation is successfully finished othrwise false.</returns>
		public bool ChangeDataBits(int dataBits)
		{
			if (dataBits != comPort.DataBits)
			{
				ShowProgress(String.Format(rsChangingDataBits, dataBits));
				comPort.DataBits = dataBits;
				ConnectionParams[SerialParamNames[ComDataBits]] = dataBits.ToString();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Sets DTR pin state.
		/// </summary>
		/// <param name="value">State.</param>
		public void SetDTR(bool value)
		{
			// State of pin only if port is open.
			if (!this.Connected)
				return;
			if (value)
				ShowProgress(rsSettingDTR);
			else
				ShowProgress(rsClearingDTR);
			comPort.DtrEnable = value;
		}

		/// <summary>
		/// Sets RTS pin state.
		/// </summary>
		/// <param name="value">State.</param>
		public void SetRTS(bool value)
		{
			// State of pin only if port is open.
			if (!this.Connected)
				return;
			if (value)
				ShowProgress(rsSettingRTS);
			else
				ShowProgress(rsClearingRTS);
			comPort.RtsEnable = value;
		}
		#region Communicator members
		/// <summary>
		/// Start-receive covers only sending the request, while the full timeout covers request and
		/// reply. Both are scaled by TimeoutScale, then ReplyDelay is added.
		/// </summary>
		public override int GetDefaultStartReceiveTimeout(int dataLength, int replyLength)
		{
			return (int)(getCommunicationTime(dataLength) * TimeoutScale) + ReplyDelay;
		}

		public override int GetDefaultTimeout(int dataLength, int replyLength)
		{
			return (int)(getCommunicationTime(dataLength + replyLength) * TimeoutScale) + ReplyDelay;
		}

		protected override void fillConnectionParamsWithDefaultValues()
		{
			for (int i = 0; i < SerialParamNames.Length; i++)
				ConnectionParams.Add(SerialParamNames[i], DefaultParamValues[i]);
		}

		protected override void openChannel()
		{
			DeviceName = rsSerialLine;
			comPort.PortName = "COM" + ConnectionParams[ComNumber];
			comPort.BaudRate = int.Parse(ConnectionParams[ComBaudRate]);
			comPort.Parity = getParityFromParam(ConnectionParams[ComParity]);
			comPort.DataBits = int.Parse(ConnectionParams[SerialParamNames[ComDataBits]]);
			comPort.StopBits = getStopBitsFromParam(ConnectionParams[ComStopBits]);
			comPort.WriteTimeout = 2000;
			comPort.Open();
			// DTR and RTS are applied after Open. The optional delay then gives the device time
			// before the first command.
			comPort.DtrEnable = bool.Parse(ConnectionParams[ComDTREnable]);
			comPort.RtsEnable = bool.Parse(ConnectionParams[ComRTSEnable]);
			int initDelay = int.Parse(ConnectionParams[ComInitDelay]);
			if (initDelay != 0)
			{
				ShowProgress(String.Format(rsDelayAfterOpen, ConnectionParams[ComInitDelay]));
				Wait(initDelay);
			}
		}

		protected override void closeChannel()
		{
			DeviceName = rsSerialLine;
			comPort.Close();
			// Guarantees at least 500 ms before the port can be reopened.
			Thread.Sleep(500);
		}

		protected override bool getConnected()
		{
			return comPort.IsOpen;
		}

		private void errorReceived(object sender, SerialErrorReceivedEventArgs e)
		{
			// A line error ends the current wait with a message instead of letting it time out.
			endWaiting(rsPortError);
		}

		protected override string getParamsInfo()
		{
			return String.Format(rsPortInfo,
				ConnectionParams[ComNumber],
				ConnectionParams[ComBaudRate],
				ConnectionParams[ComDataBits],
				ConnectionParams[ComStopBits],
				ConnectionParams[ComParity]);
		}

		protected override void sendData(ByteBuffer data)
		{
			// An empty send writes nothing and also skips the baud rate switch.
			if (data.Count == 0)
				return;
			try
			{
				// Serializes writes to the port from different threads.
				lock (comPort)
				{
					comPort.Write(data, 0, data.Count);
				}
			}
			catch (InvalidOperationException ex)
			{
				RaiseComException(ex.Message);
			}
			catch (UnauthorizedAccessException ex)
			{
				RaiseComException(ex.Message);
			}
			catch (TimeoutException ex)
			{
				RaiseComException(ex.Message);
			}
			catch (System.IO.IOException ex)
			{
				RaiseComException(ex.Message);
			}
			if (BaudRateAfterSend > 0 && BaudRateAfterSend != comPort.BaudRate)
			{
				// Waits the estimated transmit time so the rate is not changed while the request
				// is still going out.
				Thread.Sleep(getCommunicationTime(data.Count));
				ChangeBaudrate(BaudRateAfterSend);
			}
		}

		protected override void sendDataAndWait(ByteBuffer data)
		{
			// Waiting starts before sending, so a reply arriving at once still counts toward this
			// wait.
			beginWaiting();
			sendData(data);
			// Occasionaly any unknown situation prevents to call DataReceived we call it forcibly.
			dataReceived(null, null);
			waitingLoop();
		}

		private void dataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			// If we are waiting for a response we read data before the determination of trailing silence timout
			// to exclude a situation when a trailing silence timeout would be occured before we read data from the buffer.
			// After the interception of data by us, we call checkEcho that waits for echo as it should.
			int count = comPort.BytesToRead;
			if (count > 0)
			{
				byte[] buffer = new byte[count];
				int read = 0;
				try
				{
					read = comPort.Read(buffer, 0, count);

				}
				catch (System.TimeoutException)
				{
				}
				catch (System.IO.IOException ex)
				{
					RaiseComException(ex.Message);
				}
				if (read < count)
					Array.Resize(ref buffer, read);
				count = read;
				safeAddDataReceived(buffer);
				safeAddBytesToDisplay(buffer);
			}
			// Bytes are always buffered and displayed. Only during a receive wait do they count
			// toward the reply, the echo check and the end-of-wait test.
			if (receiving && count > 0)
			{
				displayBytes(ByteFlowDirection.Input);
				checkEcho();
				endDataWaiting();
				safeAddBytesReceivedCount(count);
				if (terminateWaiting(dataRecv))
					endWaiting();
			}
		}
		#endregion
		#region Utility
		/// <summary>
		/// Calculates approximate time needed to transmit specified amount of data.
		/// </summary>
		/// <param name="dataLength">Data length.</param>
		/// <returns>Time in miliseconds.</returns>
		private int getCommunicationTime(int dataLength)
		{
			int baudRate = int.Parse(ConnectionParams[SerialParamNames[ComBaudRate]]);
			// start bit + data bits + parity + stop bits
			int bitsPerByte = 1 + int.Parse(ConnectionParams[SerialParamNames[ComDataBits]]) +
				(getStopBitsFromParam(ConnectionParams[SerialParamNames[ComStopBits]]) == StopBits.One ? 1 :
					(getStopBitsFromParam(ConnectionParams[SerialParamNames[ComStopBits]]) != System.IO.Ports.StopBits.One ? 2 : 0)) +
				(getParityFromParam(ConnectionParams[SerialParamNames[ComParity]]) != Parity.None ? 1 : 0);
			// + 0.5 - to round up. Speed of the port in baud that is in bits per seconds minus synchro bits.
			return (int)((double)dataLength * (double)bitsPerByte / baudRate * 1000 + 0.5);
		}

		/// <summary>
		/// Interprets parity from string.
		/// </summary>
		/// <param name="param">String that represent parity.</param>
		/// <returns>Parity as an enumeration.</returns>
		private Parity getParityFromParam(string param)
		{
			Parity result = Parity.None; // Default
			try
			{
				// Enum.Parse expects an enumeration name such as None or Even. If
				// RaiseComException returns, None is used.
				result = (Parity)Enum.Parse(typeof(Parity), param);
			}
			catch (Exception)
			{
				RaiseComException(rsInvalidParity);
			}
			return result;
		}

		/// <summary>
		/// Interprets stop bits from string.
		/// </summary>
		/// <param name="param">String that represents stop bits.</param>
		/// <returns>Stop bits as an enumeration.</returns>
		private StopBits getStopBitsFromParam(string param)
		{
			StopBits result = StopBits.One; // Default
			try
			{
				// Enum.Parse expects an enumeration name such as One or Two. If RaiseComException
				// returns, One is used.
				result = (StopBits)Enum.Parse(typeof(StopBits), param);
			}
			catch (Exception)
			{
				RaiseComException(rsInvalidStopBits);
			}
			return result;
		}

		#endregion
	}
}
