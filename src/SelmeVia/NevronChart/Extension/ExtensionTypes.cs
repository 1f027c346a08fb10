/*
 * Declares a first, middle or last position marker and the handler signature for storing
 * export-dialog settings.
 */
namespace SelmeVia.NevronChart.Extension
{
    public enum PropertySeq
    {
        First,
        Mid,
        Last,
    }

    public delegate void StoreSettingEventHandler(NevronChartExportDialog aSender, StoreSettingEventArgs aEventArgs);
}
