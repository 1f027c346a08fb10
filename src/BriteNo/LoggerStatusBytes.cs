// Own type missing from the first commit: the logger status bytes, written from this program's calls (DataFormats.cs, LoggerRecord.cs, CDLProtocol.cs, FrameLogger.FillControls.cs).
using System;

namespace BriteNo
{
    // Bit layouts chosen here (a logger stand-in must answer the same):
    //   byte 1: 0x01 ClockNotOk; other bits are further general errors, shown by number.
    //   byte 3: memory size in 256-byte blocks, 0 means 512 blocks; KiloBytes = blocks / 4.
    //   byte 4: low nibble = channel count 1..4; any other count reads as -1 (callers then take 4).
    //   byte 6: the LCD language letter as ASCII ('A'..'T' as LoggerLCDDictionary, 'X','Y','Z'),
    //           0 = unknown/default.
    //   byte A: 0x01..0x08 counter overflow of pulse channel 1..4, 0x10 MemoryMode (ring memory),
    //           0x20 AutomaticClearMemory.
    //   byte D: 0x80 alarm contact supported (read by LoggerRecord).
    //   bytes 2, 5, 8, 9, B: no bit is named by the program; the raw value is kept.

    [Flags]
    public enum LoggerStatusByte1 : byte
    {
        ClockNotOk = 0x01
    }

    [Flags]
    public enum LoggerStatusByte2 : byte
    {
    }

    public struct LoggerStatusByte3
    {
        private byte _Value;

        public int KiloBytes
        {
            get { return (_Value == 0 ? 512 : _Value) / 4; }
        }

        public static explicit operator LoggerStatusByte3(byte aValue)
        {
            LoggerStatusByte3 result;
            result._Value = aValue;
            return result;
        }

        public static explicit operator byte(LoggerStatusByte3 aValue)
        {
            return aValue._Value;
        }

        public override string ToString()
        {
            return _Value.ToString();
        }
    }

    public struct LoggerStatusByte4
    {
        private byte _Value;

        public int ChannelCount
        {
            get
            {
                int count = _Value & 0x0F;
                return count >= 1 && count <= 4 ? count : -1;
            }
        }

        public static explicit operator LoggerStatusByte4(byte aValue)
        {
            LoggerStatusByte4 result;
            result._Value = aValue;
            return result;
        }

        public static explicit operator byte(LoggerStatusByte4 aValue)
        {
            return aValue._Value;
        }

        public override string ToString()
        {
            return _Value.ToString();
        }
    }

    public enum LoggerStatusByte5 : byte
    {
    }

    public enum LoggerStatusByte6 : byte
    {
        Unknown = 0,
        Denmark = (byte)'A',
        Roumania = (byte)'B',
        Slovenia = (byte)'C',
        Germany = (byte)'D',
        GreatBritain = (byte)'E',
        France = (byte)'F',
        Bosna = (byte)'G',
        Hungary = (byte)'H',
        Italy = (byte)'I',
        Indonesia = (byte)'J',
        Japan = (byte)'K',
        Norway = (byte)'N',
        Portugal = (byte)'P',
        Poland = (byte)'Q',
        Russia = (byte)'R',
        Spain = (byte)'S',
        CzechRepublic = (byte)'T',
        GermanySPX = (byte)'X',
        GermanyELIN = (byte)'Y',
        GreatBritainSPX = (byte)'Z'
    }

    public enum LoggerStatusByte8 : byte
    {
    }

    public enum LoggerStatusByte9 : byte
    {
    }

    [Flags]
    public enum LoggerStatusByteA : byte
    {
        None = 0,
        CounterOverflow1 = 0x01,
        CounterOverflow2 = 0x02,
        CounterOverflow3 = 0x04,
        CounterOverflow4 = 0x08,
        MemoryMode = 0x10,
        AutomaticClearMemory = 0x20
    }

    [Flags]
    public enum LoggerStatusByteB : byte
    {
    }

    [Flags]
    public enum LoggerStatusByteD : byte
    {
    }
}
