// Own type missing from the first commit: an analog channel header of a detailed file, read as ChannelRecordAnalog.GetDetailedFileChannelHeader writes it.
namespace BriteNo
{
    public class DataFileDetailedChannelHeaderAnalog : DataFileDetailedChannelHeaderActive
    {
        /// <summary>
        /// Against the pulse layout only the first two kinds and the three after DisplayFactor
        /// differ; the rest sit in the same positions.
        /// </summary>
        private static readonly DataFileDetailedItemKind[] AnalogKinds = Layout(
            DataFileDetailedItemKind.LowerScale, DataFileDetailedItemKind.UpperScale,
            DataFileDetailedItemKind.MeasurementUnit, DataFileDetailedItemKind.DisplayUnit, DataFileDetailedItemKind.DisplayFactor,
            DataFileDetailedItemKind.SamplingRate, DataFileDetailedItemKind.MemoryThreshold, DataFileDetailedItemKind.Damping,
            DataFileDetailedItemKind.AlarmLower, DataFileDetailedItemKind.AlarmUpper, DataFileDetailedItemKind.AlarmCounter,
            DataFileDetailedItemKind.ZeroScale, DataFileDetailedItemKind.FullScale, DataFileDetailedItemKind.MaxAlarmCounter,
            DataFileDetailedItemKind.AlarmTimeInterval, DataFileDetailedItemKind.AlarmTimeActivation);

        internal DataFileDetailedChannelHeaderAnalog(string aPath, byte[] aData, int aChannelIndex)
            : base(aPath, aData, aChannelIndex)
        {
        }

        /// <summary>
        /// The same static array for every analog header; changing its contents would change every
        /// instance.
        /// </summary>
        protected override DataFileDetailedItemKind[] ItemKinds
        {
            get { return AnalogKinds; }
        }

        /// <summary>
        /// Fixed by type, so callers can test the mode without casting.
        /// </summary>
        public override DataFileDetailedChannelMode ChannelMode
        {
            get { return DataFileDetailedChannelMode.Analog; }
        }

        // Seconds between two samples.
        public double SamplingRate
        {
            // Unboxed like the base getters: the item must hold a double.
            get { return (double)GetItem(DataFileDetailedItemKind.SamplingRate).Value; }
        }

        public double LowerScale
        {
            get { return (double)GetItem(DataFileDetailedItemKind.LowerScale).Value; }
        }

        public double UpperScale
        {
            get { return (double)GetItem(DataFileDetailedItemKind.UpperScale).Value; }
        }

        public double MemoryThreshold
        {
            get { return (double)GetItem(DataFileDetailedItemKind.MemoryThreshold).Value; }
        }

        public int Damping
        {
            get { return (int)GetItem(DataFileDetailedItemKind.Damping).Value; }
        }
    }
}
