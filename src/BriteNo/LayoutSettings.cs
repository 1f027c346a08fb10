/*
 * Holds a logger layout type plus a channels-per-row count, with value equality so two settings
 * built from the same pair compare equal and hash alike.
 */
namespace BriteNo
{
    public class LayoutSettings
    {
        public FrameLogger.LoggerLayoutType LayoutType;
        public short ChannelsInRow;

        public LayoutSettings(FrameLogger.LoggerLayoutType layoutType, short channelsInRow)
        {
            LayoutType = layoutType;
            ChannelsInRow = channelsInRow;
        }

        // Переопределено для сравнения двух полных Layout-ов
        public override bool Equals(object obj)
        {
            // Null or any other type fails this check and returns false.
            if (!(obj is LayoutSettings))
                return false;

            return (((LayoutSettings)obj).LayoutType == LayoutType
                && ((LayoutSettings)obj).ChannelsInRow == ChannelsInRow);
        }
        // Переопределено для корректной работы ассоциативных массивов
        public override int GetHashCode()
        {
            // The hash is built from the same two fields Equals compares, so equal settings always
            // give equal hashes.
            return (LayoutType.GetHashCode() << 8 | ChannelsInRow.GetHashCode());
        }
    }
}
