// Own type missing from the first commit: a pulse channel header of a detailed file, read as ChannelRecordPulse.GetDetailedFileChannelHeader writes it.
namespace BriteNo
{
    public class DataFileDetailedChannelHeaderPulse : DataFileDetailedChannelHeaderActive
    {
        /// <summary>
        /// Against the analog layout only the first two kinds and the three after DisplayFactor
        /// differ; the rest sit in the same positions.
        /// </summary>
        private static readonly DataFileDetailedItemKind[] PulseKinds = Layout(
            DataFileDetailedItemKind.CounterReading, DataFileDetailedItemKind.PulseValue,
            DataFileDetailedItemKind.MeasurementUnit, DataFileDetailedItemKind.DisplayUnit, DataFileDetailedItemKind.DisplayFactor,
            DataFileDetailedItemKind.PreDivider, DataFileDetailedItemKind.TimePeriod, DataFileDetailedItemKind.DeBounce,
            DataFileDetailedItemKind.AlarmLower, DataFileDetailedItemKind.AlarmUpper, DataFileDetailedItemKind.AlarmCounter,
            DataFileDetailedItemKind.ZeroScale, DataFileDetailedItemKind.FullScale, DataFileDetailedItemKind.MaxAlarmCounter,
            DataFileDetailedItemKind.AlarmTimeInterval, DataFileDetailedItemKind.AlarmTimeActivation);

        internal DataFileDetailedChannelHeaderPulse(string aPath, byte[] aData, int aChannelIndex)
            : base(aPath, aData, aChannelIndex)
        {
        }

        /// <summary>
        /// The same static array for every pulse header; changing its contents would change every
        /// instance.
        /// </summary>
        protected override DataFileDetailedItemKind[] ItemKinds
        {
            get { return PulseKinds; }
        }

        /// <summary>
        /// Fixed by type, so callers can test the mode without casting.
        /// </summary>
        public override DataFileDetailedChannelMode ChannelMode
        {
            get { return DataFileDetailedChannelMode.Pulse; }
        }

        public double CounterReading
        {
            // Unboxed like the base getters: the item must hold a double.
            get { return (double)GetItem(DataFileDetailedItemKind.CounterReading).Value; }
        }

        public double PulseValue
        {
            get { return (double)GetItem(DataFileDetailedItemKind.PulseValue).Value; }
        }

        public int PreDivider
        {
            get { return (int)GetItem(DataFileDetailedItemKind.PreDivider).Value; }
        }

        public int TimePeriod
        {
            get { return (int)GetItem(DataFileDetailedItemKind.TimePeriod).Value; }
        }

        public int DeBounce
        {
            get { return (int)GetItem(DataFileDetailedItemKind.DeBounce).Value; }
        }
    }
}
