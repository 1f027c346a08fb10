// Stand-in for the missing generated class of NevronChartExportStrings.resx: written from this program's calls; reads the resx beside it.
namespace SelmeVia.NevronChart.Extension
{
    internal static class NevronChartExportStrings
    {
        /// <summary>
        /// The base name must equal the manifest name of the embedded resx; otherwise every getter
        /// throws MissingManifestResourceException. Lookups follow CurrentUICulture.
        /// </summary>
        private static readonly System.Resources.ResourceManager rm = new System.Resources.ResourceManager("SelmeVia.NevronChart.Extension.NevronChartExportStrings", typeof(NevronChartExportStrings).Assembly);

        /// <summary>
        /// A key missing from the resx gives null, not an exception.
        /// </summary>
        internal static string rsExportFailed { get { return rm.GetString("rsExportFailed"); } }
        internal static string rsError { get { return rm.GetString("rsError"); } }
        internal static string rsCopyToClipboardFailed { get { return rm.GetString("rsCopyToClipboardFailed"); } }
        internal static string rsFileFilterBMP { get { return rm.GetString("rsFileFilterBMP"); } }
        internal static string rsFileFilterJPEG { get { return rm.GetString("rsFileFilterJPEG"); } }
        internal static string rsFileFilterPNG { get { return rm.GetString("rsFileFilterPNG"); } }
        internal static string rsFileFilterGIF { get { return rm.GetString("rsFileFilterGIF"); } }
        internal static string rsFileFilterTIFF { get { return rm.GetString("rsFileFilterTIFF"); } }
        internal static string rsFileFilterPDF { get { return rm.GetString("rsFileFilterPDF"); } }
        internal static string rsFileFilterEMF { get { return rm.GetString("rsFileFilterEMF"); } }
        internal static string rsFileFilterAll { get { return rm.GetString("rsFileFilterAll"); } }
    }
}
