/*
 * Turns detailed logger data into measurement events. DataFileDetailedData walks a byte buffer cut
 * into PortionSize blocks, skipping each block's first byte. Its GetNextDataEvent filters data
 * events by channel and uses day and time records to report analog drop-outs. LoggerDataContainer
 * reuses that cursor over a two-block window refilled from the logger through a CDLProtocol. Its
 * own GetNextDataEvent instead polls current values and queues pulse and analog events, and
 * Protocol must be set before it is called.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using BriteNo.Properties;


namespace BriteNo
{
	#region DataFileDetailedItemCollection
	/// <summary>
	/// Both GetEnumerator forms route to DoGetEnumerator, so subclasses define enumeration once.
	/// </summary>
	public abstract class DataFileDetailedItemCollection : IEnumerable<DataFileDetailedItem>
	{
		protected byte[] _Data;
		protected int _Offset;
		protected string _Path;

		internal DataFileDetailedItemCollection(string aPath, byte[] aData, int aOffset)
		{
			_Path = aPath;
			_Data = aData;
			_Offset = aOffset;
		}

		public IEnumerator<DataFileDetailedItem> GetEnumerator() { return DoGetEnumerator(); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return DoGetEnumerator(); }
		protected abstract IEnumerator<DataFileDetailedItem> DoGetEnumerator();
	}
	#endregion
	#region DataFileDetailedData
	public class DataFileDetailedData : DataFileDetailedItemCollection
	{
	#region Fields
		/// <summary>
		/// Passed as aChannelNO to mean every channel; channel lookups then scan only channels 0 to
		/// 3.
		/// </summary>
		public const int AnyChannel = -1;
		public const int FirstItemOffset =  DataFileDetailed.HeadersSize;
		protected LoggerDataContext _Context;
		protected int _FirstEventOffset;
		protected int _EventOffset;
		protected DateTime _PrevTimeStamp;
		/// <summary>
		/// MinValue means no drop-out is pending; it is set from day and time records and cleared
		/// by any analog data event.
		/// </summary>
		protected DateTime _DropOutTimeStamp = DateTime.MinValue;
		/// <summary>
		/// DataDropOutMayBe follows a nonzero time on an analog channel, DataDropOut means the gap
		/// was already reported, and EndOfData stops the loop.
		/// </summary>
		protected enum EnumDataEventsState { Events, AbsoluteDateWithPointer, DataDropOutMayBe, DataDropOut, EndOfData };
		protected EnumDataEventsState _EnumState;
	#endregion
	#region Constructors
		internal DataFileDetailedData(string aPath, byte[] aData, LoggerDataContext aLoggerContext)
			: base(aPath, aData, 0)
		{
			_Context = aLoggerContext;
			_FirstEventOffset = FirstItemOffset;
			_EventOffset = _FirstEventOffset;
		}

		internal DataFileDetailedData()
			: base(null, null, 0)
		{ }
	#endregion
		protected override IEnumerator<DataFileDetailedItem> DoGetEnumerator()
		{
			return new DataFileDetailedDataEnumerator(_Data, _Context);
		}

		/// <summary>
		/// Returns the next data event for the channel, or for any channel with AnyChannel, whose
		/// timestamp differs from the last one returned. With AnyChannel, a channel 1 event stamped
		/// like the returned channel 0 event is therefore skipped. A day record, a nonzero time,
		/// then another day record yield an event built from that timestamp alone, marking an
		/// analog drop-out.
		/// </summary>
		public virtual DataFileDetailedDataEventValue GetNextDataEvent(int aChannelNO)
		{
			while (_EnumState != EnumDataEventsState.EndOfData)
			{
				DataFileDetailedItem itm = GetNextItem();
				if (itm == null || itm.Kind == DataFileDetailedItemKind.EndOfData)
				{
					// A drop-out still pending at end of data gets one closing event with the
					// current value, and value over display factor, of the requested channel or
					// the first analog one; EndOfData then makes later calls return null.
					if (IsAnalogChannel(aChannelNO) && _DropOutTimeStamp != DateTime.MinValue)
					{
						_EnumState = EnumDataEventsState.EndOfData;
						int chNo = aChannelNO;
						for (int i = 0; chNo == AnyChannel && i < 4; i++)
							if (_Context._ChannelContext[i] is ChannelDataContextAnalog)
								chNo = i;
						ChannelDataContextAnalog ch = (ChannelDataContextAnalog)_Context._ChannelContext[chNo];
						return new DataFileDetailedDataEventValue(_DropOutTimeStamp, ch._MeasurementValue, ch._MeasurementValue / ch._DisplayFactor);
					}
					break;
				}

				switch (itm.Kind)
				{
					case DataFileDetailedItemKind.AbsoluteDayWithPointer:
						switch (_EnumState)
						{
							case EnumDataEventsState.DataDropOutMayBe:
								_EnumState = EnumDataEventsState.DataDropOut;
								if (IsAnalogChannel(aChannelNO))
									return new DataFileDetailedDataEventValue(_DropOutTimeStamp);
								break;
							case EnumDataEventsState.DataDropOut:
								break;
							default:
								_DropOutTimeStamp = ((AbsoluteDayWithPointer)itm.Value).Day;
								_EnumState = EnumDataEventsState.AbsoluteDateWithPointer;
								break;
						}
						break;
					case DataFileDetailedItemKind.AbsoluteTime:
						switch (_EnumState)
						{
							case EnumDataEventsState.AbsoluteDateWithPointer:
								TimeSpan ts = (TimeSpan)itm.Value;
								// Only the stored day's date is kept; the time record supplies the
								// time of day.
								_DropOutTimeStamp = _DropOutTimeStamp.Date + ts;
								if (IsAnalogChannel(aChannelNO))
								{
									if (ts != TimeSpan.Zero)
									{
										_EnumState = EnumDataEventsState.DataDropOutMayBe;
									}
								}
								break;
						}
						break;
					case DataFileDetailedItemKind.DataEvent:
						// Any analog data event, even on another channel, clears the pending
						// drop-out.
						if (((DataFileDetailedDataEventValue)itm.Value).ChannelMode == DataFileDetailedChannelMode.Analog)
						{
							_DropOutTimeStamp = DateTime.MinValue;
							_EnumState = EnumDataEventsState.Events;
						}
						DataFileDetailedDataEventValue eventValue = (DataFileDetailedDataEventValue)itm.Value;
						if ((eventValue.TimeStamp != _PrevTimeStamp) && ((aChannelNO == AnyChannel) || (eventValue.ChannelNo == aChannelNO)))
						{
							_PrevTimeStamp = eventValue.TimeStamp;
							return eventValue;
						}
						break;
				}
			}
			return null;
		}

		private bool IsAnalogChannel(int aChannelNO)
		{
			if (aChannelNO == DataFileDetailedData.AnyChannel)
			{
				for (int aChannel = 0; aChannel < 4; aChannel++)
				{
					if (_Context._ChannelContext[aChannel] is ChannelDataContextAnalog)
						return true;
				}
				return false;
			}
			else
				return _Context._ChannelContext[aChannelNO] is ChannelDataContextAnalog;
		}

		public void ResetDataEventEnumerator()
		{
			_EventOffset = _FirstEventOffset;
			_PrevTimeStamp = DateTime.MinValue;
			_EnumState = EnumDataEventsState.Events;
		}

		/// <summary>
		/// Each PortionSize block begins with a byte that is not item data, so a cursor on a block
		/// start steps past it; a zero byte or the buffer end yields null.
		/// </summary>
		protected virtual DataFileDetailedItem GetNextItem()
		{
			try
			{
				// поиск начала нового блока
				int newBlockStart = _EventOffset / DataFileDetailed.PortionSize * DataFileDetailed.PortionSize;
				if (_EventOffset == newBlockStart)
					_EventOffset++;
				// проверка конца данных
				if (_EventOffset >= _Data.Length || _Data[_EventOffset] == 0)
					return null;
				// создание объекта из данных
				DataFileDetailedItem item = DataFileDetailedItem.Create(_Data, _EventOffset, _Context);
				// проверка на разрыв
				newBlockStart += DataFileDetailed.PortionSize;
				// An item spanning the next block start contains that block's leading byte, so the
				// cursor skips one more; e.g. a size 5 item at boundary minus 2 leaves the cursor
				// at boundary plus 4.
				if (newBlockStart > _EventOffset && newBlockStart < _EventOffset + item.Size)
					_EventOffset++;
				// вычисляем адрес следующего
				_EventOffset += item.Size;
				// возвращаем объект в которым уже произведено чтение записанных ранее данных
				return item;
			}
			catch (Exception e)
			{
				throw DataFileDetailed.ReCreateException(e, "\r\n" + DataFileDetailed.rsFileName + ": " + _Path);
			}
		}
	}
	#endregion
	#region LoggerDataContainer : DataFileDetailedData
	public class LoggerDataContainer : DataFileDetailedData
	{
		#region Fields
		private int _BlockNo;
		private bool _UseChannelDisplayFactor;
		private CDLProtocol _Protocol;
		public CDLProtocol Protocol { set { _Protocol = value; } }
		private string _LoggerID;
		public string LoggerID { set { _LoggerID = value; } }
		private DateTime _LoggerTime;
		/// <summary>
		/// Recording TickCount lets later logger time be estimated as _LoggerTime plus the
		/// milliseconds since this set.
		/// </summary>
		public DateTime LoggerTime {
			set
			{
				_LoggerTime = value;
				_LogerTimeTicks = Environment.TickCount;
			}
		}
		private int _LogerTimeTicks; // миллисекунды на логгере в начале опроса
		private List<DataFileDetailedDataEventValue> _EventValues = new List<DataFileDetailedDataEventValue>();
		/// <summary>
		/// TickCount of the last successful poll; together with _PrevRequestTime it gives the
		/// interval SetPulseValue uses.
		/// </summary>
		private int _LastRequestTime;
		private int _PrevRequestTime;
		private int _RequestFailedCount;
		private const int coMaxEventSize = 6;
		#endregion
		public LoggerDataContainer()
		{
			Init(false);
		}
		public LoggerDataContainer(bool aUseChannelDisplayFactor)
		{
			Init(aUseChannelDisplayFactor);
		}
		/// <summary>
		/// A marker byte starts each block and an end-of-data byte follows the first, so the window
		/// starts empty and GetNextItem fetches block 0 from the logger; the cursor starts at 1,
		/// past the marker.
		/// </summary>
		private void Init(bool aUseChannelDisplayFactor)
		{
			_Data = new byte[DataFileDetailed.PortionSize * 2];
			_Data[0] = DataFileDetailed.coStructureByte; _Data[1] = DataFileDetailed.coEndOfDataByte;
			_Data[DataFileDetailed.PortionSize] = DataFileDetailed.coStructureByte;
			_FirstEventOffset = 1;
			_EventOffset = 1;
			_UseChannelDisplayFactor = aUseChannelDisplayFactor;
		}

		/// <summary>
		/// On the first call, reads the logger clock, retrying once after opening the protocol if
		/// that throws, then reads the channel context. After that it polls at most every 250 ms
		/// while the queue is empty and returns the oldest queued event or null, so callers keep
		/// calling.
		/// </summary>
		public override DataFileDetailedDataEventValue GetNextDataEvent(int aChannelNO)
		{
			if (_Protocol == null)
				throw new Exception("Property Protocol is not set");
			if (_Context == null)
			{
				// если еще не было получено текущее время логгера, получаем
				try
				{
					LoggerTime = GetLoggerTime();
				}
				catch
				{
					_Protocol.Open(_LoggerID);
					LoggerTime = GetLoggerTime();
				}
				// читаем контекст логгера
				_Context = _Protocol.ReadLoggerDataContext(_UseChannelDisplayFactor);
				_Context.ValueTime = _LoggerTime;
				_LastRequestTime = Environment.TickCount;
			}
			// если список пуст, получаем новые данные не чаще 4 раза в секунду
			if (_EventValues.Count == 0 && Environment.TickCount - _LastRequestTime > 250)
				ReadNewValues(aChannelNO);
			// если в списке есть заполненные ранее данные, берем первый
			if (_EventValues.Count > 0)
			{
				DataFileDetailedDataEventValue result = _EventValues[0];
				_EventValues.RemoveAt(0);
				return result;
			}
			return null;
		}

		/// <summary>
		/// Discards the answer to the first, last-saved-value request, then reads the clock until a
		/// reading exceeds the lowest seen and returns that reading; e.g. readings 12:00:05,
		/// 12:00:04, 12:00:06 return 12:00:06.
		/// </summary>
		private DateTime GetLoggerTime()
		{
			CDLAnswerDateAndTime result =
				(CDLAnswerDateAndTime)_Protocol.SendReadCommand(new CDLCommandReadDateAndTime(LoggerDateAndTimeRequest.LastValueSaved));
			CDLCommandReadDateAndTime cmd = new CDLCommandReadDateAndTime(LoggerDateAndTimeRequest.LoggerDateAndTime);
			DateTime last = DateTime.MaxValue;
			// так как на некоторых моделях регистратора (Master 3.3 Ru) счетчик времени не идет ровно,
			// считываем его до того как оно перестанет уменьшаться
			while (true)
			{
				result = (CDLAnswerDateAndTime)_Protocol.SendReadCommand(cmd);
				if (result.DateTime <= last)
					last = result.DateTime;
				else
					break;
			}

			return result.DateTime;
		}

		/// <summary>
		/// One command reads all channels; pulse values are taken from indices 0 to 3 and analog
		/// from 4 to 7. The protocol is re-initialised when over 3 s passed since the last success
		/// or after two failed polls; a failure is just counted and leaves the queue empty.
		/// </summary>
		private void ReadNewValues(int aChannelNO)
		{
			try
			{
				if (Environment.TickCount - _LastRequestTime > 3 * 1000 || _RequestFailedCount >= 2)
					_Protocol.Init(_LoggerID);
				// читаем значения
				CDLAnswerLoggerActualMeasuringValues values = (CDLAnswerLoggerActualMeasuringValues)
																_Protocol.SendReadCommand(new CDLCommandReadActualMeasuringValue(CDLCommandReadActualMeasuringValue.AllChannels));
				_LastRequestTime = Environment.TickCount;
				_RequestFailedCount = 0;
				// создаем значения для всех каналов, так как один запрос возвращает значения всех каналов
				if (aChannelNO == DataFileDetailedData.AnyChannel)
				{
					int prevRequestTime = _PrevRequestTime;
					for (int iChannel = 0; iChannel < 4; iChannel++)
					{
						ChannelDataContext channelContext = _Context.ChannelContext[iChannel];
						if (channelContext != null && channelContext is ChannelDataContextPulse)
						{
							// SetPulseValue overwrites _PrevRequestTime, so restoring it gives
							// each pulse channel the same interval.
							_PrevRequestTime = prevRequestTime;
							SetPulseValue(iChannel, values.Value[iChannel]);
						}
					}
					for (int iChannel = 4; iChannel < 8; iChannel++)
					{
						ChannelDataContext channelContext = _Context.ChannelContext[iChannel % 4];
						if (channelContext != null && channelContext is ChannelDataContextAnalog)
							SetAnalogValue(iChannel, values.Value[iChannel]);
					}
				}
				// создаем значения для одного канала
				else
				{
					// Pulse channels are addressed as 0 to 3 and analog as 4 to 7, matching
					// SetPulseValue and SetAnalogValue.
					ChannelDataContext channelContext = _Context.ChannelContext[aChannelNO % 4];
					if (channelContext is ChannelDataContextPulse)
						SetPulseValue(aChannelNO, values.Value[aChannelNO]);
					else
						SetAnalogValue(aChannelNO, values.Value[aChannelNO]);
				}
				_PrevRequestTime = _LastRequestTime;
			}
			catch
			{
				_RequestFailedCount++;
				return;
			}
		}

		/// <summary>
		/// Treats |aValue| as a period in 20 ms units and its sign as count direction. presTime
		/// predicts the next pulse after the last value time, and normalTicks is the poll interval
		/// in those units, e.g. delta 250 ms gives (250 + 10) / 20 = 13. A reading when the
		/// previous one is 0, or one of 16777215 or more, only updates the stored previous value.
		/// </summary>
		public void SetPulseValue(int aChannel, int aValue)
		{
			CDLAnswerChannelPulseCounter counter;
			ChannelDataContextPulse pulseContext = (ChannelDataContextPulse)_Context.ChannelContext[aChannel];
			int absolute = Math.Abs(aValue);
			int period = absolute * 20;
			int ticks = absolute - pulseContext._PrevOnLineValue;
			DateTime loggerTime = _LoggerTime.AddMilliseconds(_LastRequestTime - _LogerTimeTicks);
			DateTime presTime = pulseContext._ValueTime.AddMilliseconds(period);
			int delta = _LastRequestTime - _PrevRequestTime;
			int normalTicks = (delta + 10) / 20;	// +10 нужно для округления
			int sign = 1;
			if (aValue < 0)
				sign = -1;

			if (absolute < 16777215 && pulseContext._PrevOnLineValue != 0)
			{
				// A reading that rose by at least normalTicks - 1 re-anchors the last value time
				// to logger time minus the period.
				if (ticks >= normalTicks - 1)
					pulseContext._ValueTime = loggerTime.AddMilliseconds(-period);
				if (presTime.AddMilliseconds(-delta) <= loggerTime)
				{
					bool insertEvent = false;
					// Period longer than the poll interval: once logger time passes the prediction
					// by over delta, a pulse is counted at presTime and a check is armed;
					// otherwise an armed check adopts the logger's counter if it differs.
					if (absolute > normalTicks)
					{
						if ((loggerTime - presTime).TotalMilliseconds > delta)
						{
							pulseContext._PulseCounter += sign;
							pulseContext._ValueTime = presTime;
							insertEvent = true;
							pulseContext._CheckPulse = true;
						}
						else
							if (pulseContext._CheckPulse)
							{
								counter = (CDLAnswerChannelPulseCounter)_Protocol.SendReadCommand(new CDLCommandReadChannelPulseCounter(aChannel));
								if (counter.Value != pulseContext._PulseCounter)
								{
									pulseContext._PulseCounter = counter.Value;
									pulseContext._ValueTime = presTime;
									insertEvent = true;
								}
								pulseContext._CheckPulse = false;
							}
					}
					else
					{
						// Short period: the counter is read directly and stamped with current
						// logger time.
						pulseContext._ValueTime = loggerTime;
						counter = (CDLAnswerChannelPulseCounter)_Protocol.SendReadCommand(new CDLCommandReadChannelPulseCounter(aChannel));
						pulseContext._PulseCounter = counter.Value;
						insertEvent = true;
						pulseContext._CheckPulse = false;
					}
					if (insertEvent && pulseContext._ValueTime > loggerTime.AddMilliseconds(-delta))
						CreateNewValue(aChannel, pulseContext._ValueTime, aValue);
				}
				// Each poll past the last value time also queues a value at current logger time.
				if (loggerTime > pulseContext._ValueTime)
					CreateNewValue(aChannel, loggerTime, aValue);
			}
			pulseContext._PrevOnLineValue = absolute;
			_PrevRequestTime = _LastRequestTime;
			return;
		}

		/// <summary>
		/// Display is Factor * 50 / aValue / DisplayFactor, and 50 / aValue is 1000 ms over the
		/// |aValue| * 20 ms period, a rate per second; e.g. Factor 0.1, aValue 25, DisplayFactor 1
		/// gives 0.2.
		/// </summary>
		private void CreateNewValue(int aChannel, DateTime aValueTime, int aValue)
		{
			ChannelDataContextPulse pulseContext = (ChannelDataContextPulse)_Context.ChannelContext[aChannel];
			double measurement = pulseContext._PulseCounter * pulseContext._Factor;
			double display = pulseContext._Factor * 50 / aValue / pulseContext._DisplayFactor;
			DataFileDetailedDataEventValue newValue = new DataFileDetailedDataEventValue(aValueTime, measurement, display);
			newValue._Ticks = aValue;
			newValue.Index = aValue > 0 ? 1 : -1;
			newValue.Channel = (DataFileDetailedDataEventChannel)aChannel;
			_EventValues.Add(newValue);
		}

		/// <summary>
		/// Channels 4 to 7 map to contexts 0 to 3; measurement is raw times factor plus shift,
		/// stamped at the extrapolated logger time.
		/// </summary>
		private void SetAnalogValue(int aChannel, int aValue)
		{
			ChannelDataContextAnalog analogContext = (ChannelDataContextAnalog)_Context.ChannelContext[aChannel - 4];
			DateTime loggerTime = _LoggerTime.AddMilliseconds(_LastRequestTime - _LogerTimeTicks);
			{
				double measurement = aValue * analogContext._Factor + analogContext._Shift;
				double display = measurement; // в CDL другая формула отображения
				DataFileDetailedDataEventValue newValue = new DataFileDetailedDataEventValue(loggerTime, measurement, display);
				newValue.Index = aValue;
				newValue.Channel = (DataFileDetailedDataEventChannel)aChannel;
				analogContext._PrevOnLineValue = aValue;
				_EventValues.Add(newValue);
			}
		}

		/// <summary>
		/// If the cursor sits on end-of-data or zero, the current block is re-read into its half,
		/// and null means nothing new yet. If the next item would reach the end of the first half,
		/// the next block loads into the second half. A cursor that then crosses over slides the
		/// window back by copying the second half down.
		/// </summary>
		protected override DataFileDetailedItem GetNextItem()
		{
			if (_Data[_EventOffset] == DataFileDetailed.coEndOfDataByte || _Data[_EventOffset] == 0)
			{
				if (!ReadDataBlock(_BlockNo, _EventOffset / DataFileDetailed.PortionSize * DataFileDetailed.PortionSize))
					return null;
				if (_Data[_EventOffset] == DataFileDetailed.coEndOfDataByte || _Data[_EventOffset] == 0)
					return null;
			}
			if (_EventOffset + DataFileDetailedItemDataEvent.GetItemSize(_Data[_EventOffset]) >= DataFileDetailed.PortionSize)
			{
				if (!ReadDataBlock(_BlockNo + 1, DataFileDetailed.PortionSize))
					return null;
				_BlockNo++;
			}
			DataFileDetailedItem result = base.GetNextItem();
			if (_EventOffset >= DataFileDetailed.PortionSize)
			{
				Array.Copy(_Data, DataFileDetailed.PortionSize, _Data, 0, DataFileDetailed.PortionSize);
				_EventOffset -= DataFileDetailed.PortionSize;
			}
			return result;
		}

		/// <summary>
		/// Returns false without a request when the communicator reports termination; otherwise
		/// copies 246 answer bytes just after the marker byte at aOffset, and shows any failure as
		/// progress text.
		/// </summary>
		private bool ReadDataBlock(int aBlockNO, int aOffset)
		{
			try
			{
				if (_Protocol.Communicator.TestTerminate())
					return false;
				CDLAnswerDetailedData answer = (CDLAnswerDetailedData)_Protocol.SendCommand(new CDLCommandReadDetailedData(aBlockNO));
				Array.Copy(answer.Block, 0, _Data, aOffset + 1, 246);
				return true;
			}
			catch (Exception e)
			{
				_Protocol.Communicator.ShowProgress(Resources.DataBlockReadFailed + ": " + e.Message);
				return false;
			}

		}

		public void Reset()
		{
			_Offset = 0;
		}
	}
	#endregion
}
