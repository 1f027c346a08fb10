/*
 * Reads and writes fixed-width items of a logger data file held in a shared byte array. Each item
 * stores its kind, its start offset and a size taken from a per-kind table, and decodes its value
 * lazily on first access. Create picks an item's kind from its first byte and records absolute day
 * and time markers in the LoggerDataContext, so items must be created in file order for later data
 * events to see the latest marker. Static helpers parse and format ASCII numbers, dates, times and
 * padded strings. Any parse failure is rethrown through DataFileDetailed.ReCreateException, with
 * text naming the channel, item kind, position and raw bytes.
 */
using System;
using System.Text;
using System.Globalization;

namespace BriteNo
{
  /// <summary>
  /// One item in the buffer. Subclasses created by Create handle data events and filler, and may
  /// override Value.
  /// </summary>
  public class DataFileDetailedItem
  {

    /// <summary>
    /// Byte size of each item kind, indexed by the kind's integer value. A zero entry makes
    /// GetItemSize work the size out from the data: for Filler and DataEvent it is computed, and
    /// for any other kind it stays zero.
    /// </summary>
    private static int[] _SizeTable =
      new int[]
            {
                1, 1, 14, 14, 8, 8, 8, 8, 16, 16,
                2, 2, 2, 2, 2, 2, 2, 2, 2, 2,
                2, 2, 2, 2, 2, 2, 2, 32, 32, 64,
                64, 3, 8, 8, 2, 2, 3, 3, 8, 8,
                2, 2, 32, 32, 8, 16, 246, 4, 2, 8,
                16, 5, 5, 8, 8, 8, 4, 8, 8, 4,
                8, 8, 8, 8, 4, 4, 4, 8, 8, 8,
                9, 4, 0, 1, 1, 1, 5, 5, 11, 0
            };

    /// <summary>
    /// 32 is the ASCII space.
    /// </summary>
    public const byte FillerByte = 32;//0x20
    /// <summary>
    /// Whole file buffer shared by all items. Offset and Size locate this item inside it.
    /// </summary>
    protected byte[] _Data;
    protected int _Offset;
    protected int _Size;
    protected DataFileDetailedItemKind _Kind;
    /// <summary>
    /// Cache for Bytes. It is filled on first read and never refreshed, so later changes to _Data
    /// are not reflected.
    /// </summary>
    protected byte[] _Bytes;
    /// <summary>
    /// Cache for Value. A null result is not cached, so a kind with no case in the switch is looked
    /// up again on every read.
    /// </summary>
    protected object _Value;

    public int Offset
    {
      get
      {
        return this._Offset;
      }
    }

    public int Size
    {
      get
      {
        return this._Size;
      }
    }

    public DataFileDetailedItemKind Kind
    {
      get
      {
        return this._Kind;
      }
    }

    /// <summary>
    /// A copy of the item's bytes with any block-boundary byte removed, as GetBytes describes. It
    /// is built once and then reused.
    /// </summary>
    public byte[] Bytes
    {
      get
      {
        if (this._Bytes == null)
        {
          this._Bytes = DataFileDetailedItem.GetBytes(this._Data, this._Offset, this._Size);
        }
        return this._Bytes;
      }
    }

    /// <summary>
    /// Decodes the item according to its kind and boxes the result. Most kinds parse straight from
    /// _Data at _Offset. Only the absolute day, time and day-with-pointer kinds and Filler go
    /// through GetBytes and so skip a block-boundary byte.
    /// </summary>
    public virtual object Value
    {
      get
      {
        // If a parse throws, nothing is stored, so the next read tries again and throws again.
        if (this._Value == null)
        {
          switch (this._Kind)
          {
            case DataFileDetailedItemKind.StructureByte:
              // The raw byte value, boxed as a byte.
              this._Value = this._Data[this._Offset];
              break;
            case DataFileDetailedItemKind.AbsoluteTime:
              this._Value = DataFileDetailedItem.GetAbsoluteTime(this._Data, this._Offset);
              break;
            case DataFileDetailedItemKind.AbsoluteDayWithPointer:
              this._Value = DataFileDetailedItem.GetAbsoluteDayWithPointer(this._Data, this._Offset);
              break;
            case DataFileDetailedItemKind.AbsoluteDay:
              this._Value = DataFileDetailedItem.GetAbsoluteDay(this._Data, this._Offset);
              break;
            case DataFileDetailedItemKind.FirstValue:
            case DataFileDetailedItemKind.LastValue:
              this._Value = DataFileDetailedItem.GetDateTime(this._Data, this._Offset);
              break;
            case DataFileDetailedItemKind.Area:
            case DataFileDetailedItemKind.Site:
            case DataFileDetailedItemKind.Logger:
            case DataFileDetailedItemKind.RomID:
            case DataFileDetailedItemKind.LoggerComment01:
            case DataFileDetailedItemKind.LoggerComment02:
            case DataFileDetailedItemKind.AlarmPhoneNumber01:
            case DataFileDetailedItemKind.AlarmPhoneNumber02:
            case DataFileDetailedItemKind.AlarmString01:
            case DataFileDetailedItemKind.AlarmString02:
            case DataFileDetailedItemKind.UserMemoPart01:
            case DataFileDetailedItemKind.UserMemoPart02:
            case DataFileDetailedItemKind.GisPosition:
            case DataFileDetailedItemKind.GisComment:
            case DataFileDetailedItemKind.ChannelName:
            case DataFileDetailedItemKind.ChannelNumberMode:
            case DataFileDetailedItemKind.ChannelComment:
            case DataFileDetailedItemKind.MeasurementUnit:
            case DataFileDetailedItemKind.DisplayUnit:
              // Text is decoded with DataFileDetailed.Encoding and trimmed, so the padding written
              // by SetString does not come back.
              this._Value = DataFileDetailedItem.GetString(this._Data, this._Offset, this._Size);
              break;
            case DataFileDetailedItemKind.StatusByte1:
              // The hex text is parsed to an int and then cast to byte. Only the low eight bits
              // reach the flags enum: "1F" gives 31.
              this._Value = (LoggerStatusByte1)(byte)DataFileDetailedItem.GetHexInt(this._Data, this._Offset, this._Size);
              break;
            case DataFileDetailedItemKind.StatusByte2:
              this._Value = (LoggerStatusByte2)(byte)DataFileDetailedItem.GetHexInt(this._Data, this._Offset, this._Size);
              break;
            case DataFileDetailedItemKind.StatusByte3:
              this._Value = (LoggerStatusByte3)(byte)DataFileDetailedItem.GetHexInt(this._Data, this._Offset, this._Size);
              break;
            case DataFileDetailedItemKind.StatusByte4:
              this._Value = (LoggerStatusByte4)(byte)DataFileDetailedItem.GetHexInt(this._Data, this._Offset, this._Size);
              break;
            case DataFileDetailedItemKind.StatusByte5:
              this._Value = (LoggerStatusByte5)(byte)DataFileDetailedItem.GetHexInt(this._Data, this._Offset, this._Size);
              break;
            case DataFileDetailedItemKind.StatusByte6:
              this._Value = (LoggerStatusByte6)(byte)DataFileDetailedItem.GetHexInt(this._Data, this._Offset, this._Size);
              break;
            case DataFileDetailedItemKind.StatusByte7:
              // Status bytes 7, C, E and F have no flags type and are returned as a plain byte.
              this._Value = (byte)DataFileDetailedItem.GetHexInt(this._Data, this._Offset, this._Size);
              break;
            case DataFileDetailedItemKind.StatusByte8:
              this._Value = (LoggerStatusByte8)(byte)DataFileDetailedItem.GetHexInt(this._Data, this._Offset, this._Size);
              break;
            case DataFileDetailedItemKind.StatusByte9:
              this._Value = (LoggerStatusByte9)(byte)DataFileDetailedItem.GetHexInt(this._Data, this._Offset, this._Size);
              break;
            case DataFileDetailedItemKind.StatusByteA:
              this._Value = (LoggerStatusByteA)(byte)DataFileDetailedItem.GetHexInt(this._Data, this._Offset, this._Size);
              break;
            case DataFileDetailedItemKind.StatusByteB:
              this._Value = (LoggerStatusByteB)(byte)DataFileDetailedItem.GetHexInt(this._Data, this._Offset, this._Size);
              break;
            case DataFileDetailedItemKind.StatusByteC:
              this._Value = (byte)DataFileDetailedItem.GetHexInt(this._Data, this._Offset, this._Size);
              break;
            case DataFileDetailedItemKind.StatusByteD:
              this._Value = (LoggerStatusByteD)(byte)DataFileDetailedItem.GetHexInt(this._Data, this._Offset, this._Size);
              break;
            case DataFileDetailedItemKind.StatusByteE:
              this._Value = (byte)DataFileDetailedItem.GetHexInt(this._Data, this._Offset, this._Size);
              break;
            case DataFileDetailedItemKind.StatusByteF:
              this._Value = (byte)DataFileDetailedItem.GetHexInt(this._Data, this._Offset, this._Size);
              break;
            case DataFileDetailedItemKind.ZeroScale:
            case DataFileDetailedItemKind.FullScale:
              this._Value = DataFileDetailedItem.GetHexInt(this._Data, this._Offset, this._Size);
              break;
            case DataFileDetailedItemKind.ChanAlarmMask:
            case DataFileDetailedItemKind.AlarmPhoneActivation:
            case DataFileDetailedItemKind.AlarmStatus:
            case DataFileDetailedItemKind.AlarmDestination:
              // Always reads exactly two hex characters, whatever _Size is.
              this._Value = DataFileDetailedItem.GetHexByte(this._Data, this._Offset);
              break;
            case DataFileDetailedItemKind.MemoryUsed:
            case DataFileDetailedItemKind.DayPeriodStart:
            case DataFileDetailedItemKind.DayPeriodEnd:
            case DataFileDetailedItemKind.DaysHours:
            case DataFileDetailedItemKind.WeeksDays:
            case DataFileDetailedItemKind.AlarmCounter:
            case DataFileDetailedItemKind.MaxAlarmCounter:
            case DataFileDetailedItemKind.AlarmTimeInterval:
            case DataFileDetailedItemKind.AlarmTimeActivation:
            case DataFileDetailedItemKind.PreDivider:
            case DataFileDetailedItemKind.TimePeriod:
            case DataFileDetailedItemKind.DeBounce:
            case DataFileDetailedItemKind.Damping:
              // Decimal integer fields.
              this._Value = DataFileDetailedItem.GetInt(this._Data, this._Offset, this._Size);
              break;
            case DataFileDetailedItemKind.TimeSlice:
            case DataFileDetailedItemKind.AlarmLower:
            case DataFileDetailedItemKind.AlarmUpper:
            case DataFileDetailedItemKind.CounterReading:
            case DataFileDetailedItemKind.PulseValue:
            case DataFileDetailedItemKind.LowerScale:
            case DataFileDetailedItemKind.UpperScale:
            case DataFileDetailedItemKind.SamplingRate:
            case DataFileDetailedItemKind.MemoryThreshold:
              // Fixed-width floating-point text, with the exponent-dot retry described at
              // GetDouble.
              this._Value = DataFileDetailedItem.GetDouble(this._Data, this._Offset, this._Size);
              break;
            case DataFileDetailedItemKind.DisplayFactor:
              // Four mantissa digits followed by an exponent, the form that SetDoubleExp writes.
              this._Value = DataFileDetailedItem.GetDoubleExp(this._Data, this._Offset, this._Size);
              break;
            case DataFileDetailedItemKind.MeasureStart:
            case DataFileDetailedItemKind.MeasureEnd:
            case DataFileDetailedItemKind.PCDownloadDate:
              // Eight ASCII digits in year, month, day order.
              this._Value = DataFileDetailedItem.GetDate(this._Data, this._Offset);
              break;
            case DataFileDetailedItemKind.PCDownloadTime:
              this._Value = DataFileDetailedItem.GetTime(this._Data, this._Offset);
              break;
            case DataFileDetailedItemKind.FirmwareDate:
              this._Value = DataFileDetailedItem.GetFirmwareDate(this._Data, this._Offset);
              break;
            case DataFileDetailedItemKind.Filler:
              // Filler returns its raw bytes rather than a parsed value.
              this._Value = this.Bytes;
              break;
          }
        }
        return this._Value;
      }
    }

    /// <summary>
    /// The size is fixed here from the kind and, for computed kinds, from the bytes at aOffset.
    /// Bytes and Value rely on it later.
    /// </summary>
    internal DataFileDetailedItem(DataFileDetailedItemKind aKind, byte[] aData, int aOffset)
    {
      this._Kind = aKind;
      this._Data = aData;
      this._Offset = aOffset;
      this._Size = DataFileDetailedItem.GetItemSize(aKind, aData, aOffset);
    }

    /// <summary>
    /// Builds the item that starts at aOffset by switching on its first byte. Absolute day, time
    /// and day-with-pointer items are decoded at once so that aContext is updated before the next
    /// item is read. A bad marker therefore throws here rather than on a later Value read.
    /// </summary>
    internal static DataFileDetailedItem Create(byte[] aData, int aOffset, LoggerDataContext aContext)
    {
      DataFileDetailedItem dataFileDetailedItem;
      // The first byte is the item's code. Codes 28 and up are data events, 15 ends the data, 6
      // and 7 switch format, 1 to 3 carry absolute day or time, and 0 starts filler.
      byte b = aData[aOffset];
      // Data events get the context so they can use the most recent absolute day and time.
      if (b >= 28)//28..
        dataFileDetailedItem = new DataFileDetailedItemDataEvent(aData, aOffset, aContext);
      else if (b >= 16)//16..27
        dataFileDetailedItem = new DataFileDetailedItem(DataFileDetailedItemKind.Unknown, aData, aOffset);
      else if (b == DataFileDetailed.coEndOfDataByte)//15 eof data
        dataFileDetailedItem = new DataFileDetailedItem(DataFileDetailedItemKind.EndOfData, aData, aOffset);
      else if (b >= 8)//8..14
        dataFileDetailedItem = new DataFileDetailedItem(DataFileDetailedItemKind.Unknown, aData, aOffset);
      else if (b == 7)//7 switch to format 1
        dataFileDetailedItem = new DataFileDetailedItem(DataFileDetailedItemKind.SwitchToFormat1, aData, aOffset);
      else if (b == 6)//6 switch to format 2
        dataFileDetailedItem = new DataFileDetailedItem(DataFileDetailedItemKind.SwitchToFormat2, aData, aOffset);
      else if (b >= 4)//4..5
        dataFileDetailedItem = new DataFileDetailedItem(DataFileDetailedItemKind.Unknown, aData, aOffset);
      else if (b == 3)//3 absolute day
      {
        dataFileDetailedItem = new DataFileDetailedItem(DataFileDetailedItemKind.AbsoluteDay, aData, aOffset);
        // Sets the day that later data events are dated from.
        aContext.AbsoluteDay = (DateTime)dataFileDetailedItem.Value;
      }
      else if (b == 2)//2 absolute time
      {
        dataFileDetailedItem = new DataFileDetailedItem(DataFileDetailedItemKind.AbsoluteTime, aData, aOffset);
        // Sets the time of day that later data events are based on.
        aContext.AbsoluteTime = (TimeSpan)dataFileDetailedItem.Value;
      }
      else if (b == 1)//1 absolute day with pointer
      {
        dataFileDetailedItem = new DataFileDetailedItem(DataFileDetailedItemKind.AbsoluteDayWithPointer, aData, aOffset);
        // Only the Day part of the parsed marker goes into the context.
        aContext.AbsoluteDay = ((AbsoluteDayWithPointer)dataFileDetailedItem.Value).Day;
      }
      else
        dataFileDetailedItem = new DataFileDetailedItemFiller(aData, aOffset);
      return dataFileDetailedItem;
    }

    /// <summary>
    /// Gives the byte size of an item from _SizeTable. Filler and DataEvent are special cases when
    /// the table entry is zero.
    /// </summary>
    internal static int GetItemSize(DataFileDetailedItemKind aKind, byte[] aData, int aOffset)
    {
      int num = DataFileDetailedItem._SizeTable[(int)aKind];
      if (num == 0)
      {
        if (aKind == DataFileDetailedItemKind.Filler)
        {
          int index;
          // Filler runs up to the next multiple of PortionSize or the end of the data. An item 3
          // bytes before a boundary is 3 long, and one that starts exactly on a boundary is 0
          // long.
          for (index = aOffset; index < aData.Length && index % DataFileDetailed.PortionSize != 0; ++index)
            ;
          num = index - aOffset;
        }
        else if (aKind == DataFileDetailedItemKind.DataEvent)
          num = DataFileDetailedItemDataEvent.GetItemSize(aData[aOffset]);
      }
      return num;
    }

    /// <summary>
    /// Parses ASCII text as a double in the invariant culture. With default styles, leading and
    /// trailing spaces and a sign are accepted.
    /// </summary>
    internal static double GetDouble(byte[] aData, int aOffset, int aSize)
    {
      string str = null;
      try
      {
        // If this call throws, str stays null and the error is not a FormatException, so it goes
        // straight to the rethrow.
        str = Encoding.ASCII.GetString(aData, aOffset, aSize);
        return double.Parse(str, CultureInfo.InvariantCulture);
      }
      catch (Exception ex)
      {
        // Handles one malformed form: a dot after the exponent. "1.23E+2." is cut at that dot to
        // "1.23E+2" and parsed as 123.
        if (ex is FormatException)
        {
          int index1 = str.IndexOf('E');
          if (index1 < 0)
            index1 = str.IndexOf('e');
          if (index1 >= 0)
          {
            int index2 = str.IndexOf('.', index1);
            if (index2 >= 0)
            {
              try
              {
                str = str.Substring(0, index2);
                return double.Parse(str, CultureInfo.InvariantCulture);
              }
              catch
              {
              }
            }
          }
        }
        // Any other failure, or a failed retry, is rethrown with the channel, item and raw-byte
        // text added.
        throw DataFileDetailed.ReCreateException(ex, DataFileDetailedItem.GetExceptionInfo(aData, aOffset, aSize));
      }
    }

    /// <summary>
    /// Writes aValue as 8 ASCII characters at aOffset. aSize must not exceed 8, because only 8
    /// bytes are produced.
    /// </summary>
    internal static void SetDouble(byte[] aData, double aValue, int aOffset, int aSize)
    {
      string str = aValue.ToString(CultureInfo.InvariantCulture);
      // Plain form: a dot is added if missing, then the text is padded with zeros or cut to 8
      // characters. 12.5 becomes "12.50000" and 3 becomes "3.000000".
      if (str.IndexOf('E') < 0 && str.IndexOf('e') < 0)
      {
        if (str.IndexOf('.') < 0)
          str = str + '.';
        str = str.PadRight(8, '0').Substring(0, 8);
      }
      else
      {
        // Exponent form: the exponent part is kept whole and the mantissa is shortened so that
        // both fit in 8 characters.
        int index = str.IndexOfAny(new char[] { 'E', 'e' });
        // For "1.2345678E-05" the exponent starts at 9 and is 4 long, so 4 mantissa characters are
        // kept: "1.23E-05".
        str = str.Substring(0, Math.Min(index, 8 - (str.Length - index))) + str.Substring(index);
        // A result shorter than 8 is padded with spaces, not zeros.
        str = str.PadRight(8, ' ').Substring(0, 8);
      }
      // Encoding.ASCII turns each character into one byte, so the byte array has the same length
      // as str.
      Array.Copy(Encoding.ASCII.GetBytes(str), 0, aData, aOffset, aSize);
    }

    /// <summary>
    /// The "0000E+00" format gives four integer mantissa digits and a two-digit signed exponent.
    /// 12.5 is written as "1250E-02" and read back by GetDoubleExp.
    /// </summary>
    internal static void SetDoubleExp(byte[] aData, double aValue, int aOffset)
    {
      Array.Copy(Encoding.ASCII.GetBytes(aValue.ToString("0000E+00", CultureInfo.InvariantCulture)), 0, aData, aOffset, 8);
    }

    /// <summary>
    /// Parses the form SetDoubleExp writes. It allows a decimal point, an exponent and trailing
    /// spaces, but no leading sign or leading space.
    /// </summary>
    internal static double GetDoubleExp(byte[] aData, int aOffset, int aSize)
    {
      string str = null;
      try
      {
        str = Encoding.ASCII.GetString(aData, aOffset, aSize);
        // "1250E-02" parses to 12.5.
        return double.Parse(str, NumberStyles.AllowTrailingWhite | NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent, CultureInfo.InvariantCulture);
      }
      catch (Exception ex)
      {
        if (ex is FormatException)
        {
          int index1 = str.IndexOf('E');
          if (index1 < 0)
            index1 = str.IndexOf('e');
          if (index1 >= 0)
          {
            // Same exponent-dot retry as GetDouble, but the retry uses default number styles.
            int index2 = str.IndexOf('.', index1);
            if (index2 >= 0)
            {
              try
              {
                str = str.Substring(0, index2);
                return double.Parse(str, CultureInfo.InvariantCulture);
              }
              catch
              {
              }
            }
          }
        }
        throw DataFileDetailed.ReCreateException(ex, DataFileDetailedItem.GetExceptionInfo(aData, aOffset, aSize));
      }
    }

    /// <summary>
    /// Parses a decimal integer with int.Parse defaults: surrounding spaces and a leading sign are
    /// allowed, other characters throw.
    /// </summary>
    internal static int GetInt(byte[] aData, int aOffset, int aSize)
    {
      try
      {
        return int.Parse(Encoding.ASCII.GetString(aData, aOffset, aSize));
      }
      catch (Exception ex)
      {
        throw DataFileDetailed.ReCreateException(ex, DataFileDetailedItem.GetExceptionInfo(aData, aOffset, aSize));
      }
    }

    /// <summary>
    /// Parses the text as hex with no spaces and no "0x" prefix. "00FF" gives 255.
    /// </summary>
    internal static int GetHexInt(byte[] aData, int aOffset, int aSize)
    {
      try
      {
        return int.Parse(Encoding.ASCII.GetString(aData, aOffset, aSize), NumberStyles.AllowHexSpecifier);
      }
      catch (Exception ex)
      {
        throw DataFileDetailed.ReCreateException(ex, DataFileDetailedItem.GetExceptionInfo(aData, aOffset, aSize));
      }
    }

    /// <summary>
    /// Parses exactly two hex characters into a byte: "A5" gives 165.
    /// </summary>
    internal static byte GetHexByte(byte[] aData, int aOffset)
    {
      try
      {
        return byte.Parse(Encoding.ASCII.GetString(aData, aOffset, 2), NumberStyles.AllowHexSpecifier);
      }
      catch (Exception ex)
      {
        throw DataFileDetailed.ReCreateException(ex, DataFileDetailedItem.GetExceptionInfo(aData, aOffset, 2));
      }
    }

    /// <summary>
    /// The result is trimmed, so an all-space field gives an empty string.
    /// </summary>
    internal static string GetString(byte[] aData, int aOffset, int aSize)
    {
      return DataFileDetailed.Encoding.GetString(aData, aOffset, aSize).Trim();
    }

    /// <summary>
    /// Pads aValue with spaces to aSize characters, encodes it and copies exactly aSize bytes.
    /// Longer values are cut to aSize bytes.
    /// </summary>
    internal static void SetString(byte[] aData, string aValue, int aOffset, int aSize)
    {
      Array.Copy(DataFileDetailed.Encoding.GetBytes(aValue.PadRight(aSize)), 0, aData, aOffset, aSize);
    }

    /// <summary>
    /// Copies aSize bytes from aOffset. If the data ends first, the remaining slots stay zero.
    /// </summary>
    internal static byte[] GetBytes(byte[] aData, int aOffset, int aSize)
    {
      byte[] destinationArray = new byte[aSize];
      int sourceIndex = aData.Length - aOffset;
      int length = Math.Min(sourceIndex, aSize);
      Array.Copy(aData, aOffset, destinationArray, 0, length);
      // num is the distance from aOffset to the next multiple of PortionSize, from 1 to
      // PortionSize. For an item 2 bytes before a boundary with size 5, num is 2. The bytes at
      // positions 3 and 4 move to 2 and 3, and slot 4 takes the byte after the copied range. Only
      // the first boundary inside the item is handled.
      int num = (aOffset / DataFileDetailed.PortionSize + 1) * DataFileDetailed.PortionSize - aOffset;
      // If the item crosses a block boundary, the byte at that boundary is dropped and the rest is
      // shifted down one place, so the item reads as if it were contiguous. The last slot is then
      // filled from aData[aOffset + length], one byte past the copied range, or with zero when
      // that lies past the end of the data.
      if (num > 0 && num < length)
      {
        Array.Copy(destinationArray, num + 1, destinationArray, num, length - num - 1);
        destinationArray[length - 1] = aOffset + length < aData.Length ? aData[aOffset + length] : (byte)0;
      }
      return destinationArray;
    }

    /// <summary>
    /// Reads eight ASCII digits: a four-digit year, then a two-digit month and a two-digit day. An
    /// out-of-range month or day makes the DateTime constructor throw, and that is rethrown with
    /// context.
    /// </summary>
    internal static DateTime GetDate(byte[] aData, int aOffset)
    {
      try
      {
        return new DateTime(int.Parse(Encoding.ASCII.GetString(aData, aOffset, 4)), int.Parse(Encoding.ASCII.GetString(aData, aOffset + 4, 2)), int.Parse(Encoding.ASCII.GetString(aData, aOffset + 6, 2)));
      }
      catch (Exception ex)
      {
        throw DataFileDetailed.ReCreateException(ex, DataFileDetailedItem.GetExceptionInfo(aData, aOffset, 8));
      }
    }

    /// <summary>
    /// Reads eight digits as hours, minutes, seconds and hundredths. The hundredths are multiplied
    /// by 10 to give milliseconds, so "05" in the last place gives 50 ms.
    /// </summary>
    internal static TimeSpan GetTime(byte[] aData, int aOffset)
    {
      try
      {
        return new TimeSpan(0, int.Parse(Encoding.ASCII.GetString(aData, aOffset, 2)), int.Parse(Encoding.ASCII.GetString(aData, aOffset + 2, 2)), int.Parse(Encoding.ASCII.GetString(aData, aOffset + 4, 2)), int.Parse(Encoding.ASCII.GetString(aData, aOffset + 6, 2)) * 10);
      }
      catch (Exception ex)
      {
        throw DataFileDetailed.ReCreateException(ex, DataFileDetailedItem.GetExceptionInfo(aData, aOffset, 8));
      }
    }

    /// <summary>
    /// Day, month and two-digit year sit at character positions 0, 3 and 6. The characters at 2 and
    /// 5 are skipped, and the year has 2000 added.
    /// </summary>
    internal static DateTime GetFirmwareDate(byte[] aData, int aOffset)
    {
      try
      {
        return new DateTime(int.Parse(Encoding.ASCII.GetString(aData, aOffset + 6, 2)) + 2000, int.Parse(Encoding.ASCII.GetString(aData, aOffset + 3, 2)), int.Parse(Encoding.ASCII.GetString(aData, aOffset, 2)));
      }
      catch (Exception ex)
      {
        // The error text covers the first 6 bytes of the field.
        throw DataFileDetailed.ReCreateException(ex, DataFileDetailedItem.GetExceptionInfo(aData, aOffset, 6));
      }
    }

    /// <summary>
    /// Fourteen ASCII digits in year, month, day, hour, minute, second order. The milliseconds are
    /// always zero.
    /// </summary>
    internal static DateTime GetDateTime(byte[] aData, int aOffset)
    {
      try
      {
        return new DateTime(int.Parse(Encoding.ASCII.GetString(aData, aOffset, 4)), int.Parse(Encoding.ASCII.GetString(aData, aOffset + 4, 2)), int.Parse(Encoding.ASCII.GetString(aData, aOffset + 6, 2)), int.Parse(Encoding.ASCII.GetString(aData, aOffset + 8, 2)), int.Parse(Encoding.ASCII.GetString(aData, aOffset + 10, 2)), int.Parse(Encoding.ASCII.GetString(aData, aOffset + 12, 2)), 0);
      }
      catch (Exception ex)
      {
        throw DataFileDetailed.ReCreateException(ex, DataFileDetailedItem.GetExceptionInfo(aData, aOffset, 14));
      }
    }

    /// <summary>
    /// Passes the 11 boundary-adjusted bytes to AbsoluteDayWithPointer, which does the decoding.
    /// </summary>
    internal static AbsoluteDayWithPointer GetAbsoluteDayWithPointer(byte[] aData, int aOffset)
    {
      try
      {
        return new AbsoluteDayWithPointer(DataFileDetailedItem.GetBytes(aData, aOffset, 11));
      }
      catch (Exception ex)
      {
        throw DataFileDetailed.ReCreateException(ex, DataFileDetailedItem.GetExceptionInfo(aData, aOffset, 11));
      }
    }

    /// <summary>
    /// Binary marker of 5 bytes. Byte 0 is the code, byte 1 is the century, byte 2 is the year
    /// within the century, and bytes 3 and 4 are month and day.
    /// </summary>
    internal static DateTime GetAbsoluteDay(byte[] aData, int aOffset)
    {
      try
      {
        byte[] numArray = DataFileDetailedItem.GetBytes(aData, aOffset, 5);
        // Century 20 and year 5 give year 2005. A month or day of zero throws.
        return new DateTime(numArray[1] * 100 + numArray[2], numArray[3], numArray[4]);
      }
      catch (Exception ex)
      {
        throw DataFileDetailed.ReCreateException(ex, DataFileDetailedItem.GetExceptionInfo(aData, aOffset, 5));
      }
    }

    /// <summary>
    /// Binary marker of 5 bytes. Bytes 1 to 3 are hours, minutes and seconds. Byte 4 counts 20 ms
    /// steps, so 10 gives 200 ms.
    /// </summary>
    internal static TimeSpan GetAbsoluteTime(byte[] aData, int aOffset)
    {
      try
      {
        byte[] numArray = DataFileDetailedItem.GetBytes(aData, aOffset, 5);
        return new TimeSpan(0, numArray[1], numArray[2], numArray[3], numArray[4] * 20);
      }
      catch (Exception ex)
      {
        throw DataFileDetailed.ReCreateException(ex, DataFileDetailedItem.GetExceptionInfo(aData, aOffset, 5));
      }
    }

    /// <summary>
    /// Builds the extra lines added to a rethrown parse error: an optional channel number, the item
    /// kind guessed from the offset, the position and the raw bytes. Each line starts with CR LF.
    /// </summary>
    private static string GetExceptionInfo(byte[] aData, int aOffset, int aSize)
    {
      string str1 = "";
      // Offsets 741 to 3704 make up four 741-byte channel blocks. Offset 1500 gives
      // (1500-741)/741+1, which is channel 2.
      if (aOffset >= 741 && aOffset < 3705)
        str1 = str1 + "\r\n" + DataFileDetailed.rsChannel + ": " + ((aOffset - 741) / 741 + 1).ToString();
      string str2 = str1 + "\r\n" + DataFileDetailed.rsItemName + ": " + DataFileDetailedItem.ItemKindFromOffset(aData, aOffset).ToString();
      // The position is shown as six hex digits and then in decimal: 1500 appears as "0005DC
      // (1500)".
      string str3 = str2 + "\r\n" + DataFileDetailed.rsFilePosition + ": " + aOffset.ToString("X6") + " (" + aOffset.ToString() + ')';
      return str3 + "\r\n" + DataFileDetailed.rsSourceData + ": " + DataFileDetailedItem.GetItemSourceData(aData, aOffset, aSize);
    }

    /// <summary>
    /// Maps an absolute offset to the item kind found there in the fixed layout. The layout has a
    /// 741-byte header, four 741-byte channel blocks, and data events from 3705 on. It is used only
    /// to name the item in error text.
    /// </summary>
    private static DataFileDetailedItemKind ItemKindFromOffset(byte[] aData, int aOffset)
    {
      if (aOffset < 1)
        return DataFileDetailedItemKind.StructureByte;
      if (aOffset < 15)
        return DataFileDetailedItemKind.FirstValue;
      if (aOffset < 29)
        return DataFileDetailedItemKind.LastValue;
      if (aOffset < 37)
        return DataFileDetailedItemKind.Area;
      if (aOffset < 45)
        return DataFileDetailedItemKind.Site;
      if (aOffset < 53)
        return DataFileDetailedItemKind.Logger;
      if (aOffset < 61)
        return DataFileDetailedItemKind.RomID;
      if (aOffset < 77)
        return DataFileDetailedItemKind.LoggerComment01;
      if (aOffset < 93)
        return DataFileDetailedItemKind.LoggerComment02;
      if (aOffset < 95)
        return DataFileDetailedItemKind.StatusByte1;
      if (aOffset < 97)
        return DataFileDetailedItemKind.StatusByte2;
      if (aOffset < 99)
        return DataFileDetailedItemKind.StatusByte3;
      if (aOffset < 101)
        return DataFileDetailedItemKind.StatusByte4;
      if (aOffset < 103)
        return DataFileDetailedItemKind.StatusByte5;
      if (aOffset < 105)
        return DataFileDetailedItemKind.StatusByte6;
      if (aOffset < 107)
        return DataFileDetailedItemKind.StatusByte7;
      if (aOffset < 109)
        return DataFileDetailedItemKind.StatusByte8;
      if (aOffset < 111)
        return DataFileDetailedItemKind.StatusByte9;
      if (aOffset < 113)
        return DataFileDetailedItemKind.StatusByteA;
      if (aOffset < 115)
        return DataFileDetailedItemKind.StatusByteB;
      if (aOffset < 117)
        return DataFileDetailedItemKind.StatusByteC;
      if (aOffset < 119)
        return DataFileDetailedItemKind.StatusByteD;
      if (aOffset < 121)
        return DataFileDetailedItemKind.StatusByteE;
      if (aOffset < 123)
        return DataFileDetailedItemKind.StatusByteF;
      if (aOffset < 125)
        return DataFileDetailedItemKind.ChanAlarmMask;
      if (aOffset < 127)
        return DataFileDetailedItemKind.AlarmPhoneActivation;
      if (aOffset < 159)
        return DataFileDetailedItemKind.AlarmPhoneNumber01;
      if (aOffset < 191)
        return DataFileDetailedItemKind.AlarmPhoneNumber02;
      if (aOffset < 247)
        return DataFileDetailedItemKind.Filler;
      if (aOffset < 248)
        return DataFileDetailedItemKind.StructureByte;
      if (aOffset < 312)
        return DataFileDetailedItemKind.AlarmString01;
      if (aOffset < 376)
        return DataFileDetailedItemKind.AlarmString02;
      if (aOffset < 379)
        return DataFileDetailedItemKind.MemoryUsed;
      if (aOffset < 387)
        return DataFileDetailedItemKind.MeasureStart;
      if (aOffset < 395)
        return DataFileDetailedItemKind.MeasureEnd;
      if (aOffset < 397)
        return DataFileDetailedItemKind.DayPeriodStart;
      if (aOffset < 399)
        return DataFileDetailedItemKind.DayPeriodEnd;
      if (aOffset < 402)
        return DataFileDetailedItemKind.DaysHours;
      if (aOffset < 405)
        return DataFileDetailedItemKind.WeeksDays;
      if (aOffset < 413)
        return DataFileDetailedItemKind.PCDownloadDate;
      if (aOffset < 421)
        return DataFileDetailedItemKind.PCDownloadTime;
      if (aOffset < 423)
        return DataFileDetailedItemKind.AlarmStatus;
      if (aOffset < 425)
        return DataFileDetailedItemKind.AlarmDestination;
      if (aOffset < 494)
        return DataFileDetailedItemKind.Filler;
      if (aOffset < 495)
        return DataFileDetailedItemKind.StructureByte;
      if (aOffset < 527)
        return DataFileDetailedItemKind.GisPosition;
      if (aOffset < 559)
        return DataFileDetailedItemKind.GisComment;
      if (aOffset < 567)
        return DataFileDetailedItemKind.FirmwareDate;
      if (aOffset < 583)
        return DataFileDetailedItemKind.TimeSlice;
      if (aOffset < 741)
        return DataFileDetailedItemKind.Filler;
      // Channel blocks all share one layout, so the offset is reduced to a position within its
      // block.
      if (aOffset < 3705)
      {
        // Offset 1000 gives position 259, which falls in ChannelName.
        int index1 = (aOffset - 741) % 741;
        if (index1 < 1)
          return DataFileDetailedItemKind.StructureByte;
        if (index1 < 247)
          return DataFileDetailedItemKind.UserMemoPart01;
        if (index1 < 248)
          return DataFileDetailedItemKind.StructureByte;
        if (index1 < 252)
          return DataFileDetailedItemKind.UserMemoPart02;
        if (index1 < 254)
          return DataFileDetailedItemKind.ChannelNumberMode;
        if (index1 < 262)
          return DataFileDetailedItemKind.ChannelName;
        // Reads the byte at position 253 of the same block, inside ChannelNumberMode. If it equals
        // 68, the first layout below applies, otherwise the second. Offset 1020 is position 279
        // and maps to CounterReading in the first layout or LowerScale in the second.
        if (aData[741 + (aOffset - 741) / 741 * 741 + 252 + 1] == 68)
        {
          if (index1 < 278)
            return DataFileDetailedItemKind.ChannelComment;
          if (index1 < 286)
            return DataFileDetailedItemKind.CounterReading;
          if (index1 < 312)
            return DataFileDetailedItemKind.PulseValue;
          if (index1 < 316)
            return DataFileDetailedItemKind.PreDivider;
          if (index1 < 320)
            return DataFileDetailedItemKind.TimePeriod;
          if (index1 < 324)
            return DataFileDetailedItemKind.DeBounce;
          if (index1 < 332)
            return DataFileDetailedItemKind.AlarmLower;
          if (index1 < 340)
            return DataFileDetailedItemKind.AlarmUpper;
          if (index1 < 344)
            return DataFileDetailedItemKind.AlarmCounter;
          if (index1 < 352)
            return DataFileDetailedItemKind.ZeroScale;
          if (index1 < 360)
            return DataFileDetailedItemKind.FullScale;
          if (index1 < 364)
            return DataFileDetailedItemKind.MaxAlarmCounter;
          if (index1 < 372)
            return DataFileDetailedItemKind.AlarmTimeInterval;
          if (index1 < 380)
            return DataFileDetailedItemKind.AlarmTimeActivation;
          if (index1 < 494)
            return DataFileDetailedItemKind.Filler;
          if (index1 < 495)
            return DataFileDetailedItemKind.StructureByte;
          if (index1 < 741)
            return DataFileDetailedItemKind.Filler;
        }
        else
        {
          if (index1 < 278)
            return DataFileDetailedItemKind.ChannelComment;
          if (index1 < 286)
            return DataFileDetailedItemKind.LowerScale;
          if (index1 < 312)
            return DataFileDetailedItemKind.UpperScale;
          if (index1 < 320)
            return DataFileDetailedItemKind.SamplingRate;
          if (index1 < 329)
            return DataFileDetailedItemKind.MemoryThreshold;
          if (index1 < 333)
            return DataFileDetailedItemKind.Damping;
          if (index1 < 341)
            return DataFileDetailedItemKind.AlarmLower;
          if (index1 < 349)
            return DataFileDetailedItemKind.AlarmUpper;
          if (index1 < 353)
            return DataFileDetailedItemKind.AlarmCounter;
          if (index1 < 361)
            return DataFileDetailedItemKind.ZeroScale;
          if (index1 < 369)
            return DataFileDetailedItemKind.FullScale;
          if (index1 < 373)
            return DataFileDetailedItemKind.MaxAlarmCounter;
          if (index1 < 381)
            return DataFileDetailedItemKind.AlarmTimeInterval;
          if (index1 < 389)
            return DataFileDetailedItemKind.AlarmTimeActivation;
          if (index1 < 494)
            return DataFileDetailedItemKind.Filler;
          if (index1 < 495)
            return DataFileDetailedItemKind.StructureByte;
          if (index1 < 741)
            return DataFileDetailedItemKind.Filler;
        }
      }
      // Reached only for offsets of 3705 and above. Every position inside a channel block returns
      // earlier.
      return DataFileDetailedItemKind.DataEvent;
    }
    /// <summary>
    /// Shows the item's bytes as text if all of them are printable ASCII (32 to 127), otherwise as
    /// hex pairs.
    /// </summary>
    private static object GetItemSourceData(byte[] aData, int aOffset, int aSize)
    {
      bool flag = true;
      for (int index = aOffset; index < aOffset + aSize; ++index)
      {
        // One byte outside the range is enough to switch the whole item to hex.
        if (aData[index] < 32 || aData[index] > 127)
        {
          flag = false;
          break;
        }
      }
      if (flag)
        return Encoding.ASCII.GetString(aData, aOffset, aSize);
      string str = "";
      // Each byte is written as two hex digits followed by a space, so bytes 3, 20 and 7 give "03
      // 14 07 " with a trailing space.
      for (int index = aOffset; index < aOffset + aSize; ++index)
        str = str + aData[index].ToString("X2") + (object)' ';
      return str;
    }
  }
}
