// Own type missing from the first commit: the fields shared by pulse and analog channel headers of a detailed file, read as LoggerRecord.cs writes them.
using System;

namespace BriteNo
{
    /// <summary>
    /// Each subclass supplies its ItemKinds; the getters here fetch items by kind from that layout.
    /// </summary>
    public abstract class DataFileDetailedChannelHeaderActive : DataFileDetailedChannelHeader
    {
        private const int UserMemoLineCount = 5;
        private const int UserMemoLineLength = 50;

        internal DataFileDetailedChannelHeaderActive(string aPath, byte[] aData, int aChannelIndex)
            : base(aPath, aData, aChannelIndex)
        {
        }

        public string ChannelComment
        {
            // Each getter unboxes Value, so the item must hold exactly this type; a boxed float
            // read as double throws InvalidCastException.
            get { return (string)GetItem(DataFileDetailedItemKind.ChannelComment).Value; }
        }

        public string MeasurementUnit
        {
            get { return (string)GetItem(DataFileDetailedItemKind.MeasurementUnit).Value; }
        }

        public string DisplayUnit
        {
            get { return (string)GetItem(DataFileDetailedItemKind.DisplayUnit).Value; }
        }

        public double DisplayFactor
        {
            get { return (double)GetItem(DataFileDetailedItemKind.DisplayFactor).Value; }
        }

        // Five memo lines of 50 characters; the fifth is split around the structure byte at 247.
        public string[] UserMemoLines
        {
            get
            {
                byte[] part1 = GetItem(DataFileDetailedItemKind.UserMemoPart01).Bytes;
                byte[] part2 = GetItem(DataFileDetailedItemKind.UserMemoPart02).Bytes;
                // The memo is part 1 followed by part 2 and must hold at least 250 bytes; a
                // shorter one makes GetString throw ArgumentOutOfRangeException.
                byte[] memo = new byte[part1.Length + part2.Length];
                Array.Copy(part1, memo, part1.Length);
                Array.Copy(part2, 0, memo, part1.Length, part2.Length);
                string[] lines = new string[UserMemoLineCount];
                for (int i = 0; i < lines.Length; i++)
                    lines[i] = DataFileDetailed.Encoding.GetString(memo, i * UserMemoLineLength, UserMemoLineLength).Trim();
                return lines;
            }
        }

        public double AlarmLower
        {
            get { return (double)GetItem(DataFileDetailedItemKind.AlarmLower).Value; }
        }

        public double AlarmUpper
        {
            get { return (double)GetItem(DataFileDetailedItemKind.AlarmUpper).Value; }
        }

        public int AlarmCounter
        {
            get { return (int)GetItem(DataFileDetailedItemKind.AlarmCounter).Value; }
        }

        public int MaxAlarmCounter
        {
            get { return (int)GetItem(DataFileDetailedItemKind.MaxAlarmCounter).Value; }
        }

        public int AlarmTimeInterval
        {
            get { return (int)GetItem(DataFileDetailedItemKind.AlarmTimeInterval).Value; }
        }

        public int AlarmTimeActivation
        {
            get { return (int)GetItem(DataFileDetailedItemKind.AlarmTimeActivation).Value; }
        }

        public int ZeroScale
        {
            get { return (int)GetItem(DataFileDetailedItemKind.ZeroScale).Value; }
        }

        public int FullScale
        {
            get { return (int)GetItem(DataFileDetailedItemKind.FullScale).Value; }
        }
    }
}
