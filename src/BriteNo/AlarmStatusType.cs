// Own type missing from the first commit: values of the alarm status a logger reports (a ChannelMask), written from this program's calls.
namespace BriteNo
{
    public static class AlarmStatusType
    {
        // No channel is in alarm: no bit of the channel mask is set.
        public const byte NoAlarmConditions = ChannelMask.Zero;
    }
}
