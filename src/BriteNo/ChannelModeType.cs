// Own type missing from the first commit: the mode of a detailed file's channel header, written from this program's calls.
namespace BriteNo
{
    public static class ChannelModeType
    {
        // A channel header that holds no channel.
        public const DataFileDetailedChannelMode None = DataFileDetailedChannelMode.Idle;
    }
}
