// Stand-in for DevExpress (XtraLayout printing and export): written from this program's calls; a layout prints and exports its captions and values.
using DevExpress.XtraPrinting;

namespace DevExpress.XtraLayout
{
    public partial class LayoutControl : IPrintable
    {
        public void ExportToXlsx(string aFileName, XlsxExportOptions aOptions) { ExportTable.FromControl(this).WriteXls(aFileName, true, aOptions.TextExportMode, aOptions.ShowGridLines); }
        public void ExportToXls(string aFileName, XlsExportOptions aOptions) { ExportTable.FromControl(this).WriteXls(aFileName, false, aOptions.TextExportMode, aOptions.ShowGridLines); }
        public void ExportToHtml(string aFileName, HtmlExportOptions aOptions) { ExportTable.FromControl(this).WriteHtml(aFileName, aOptions.Title); }
        public void ExportToRtf(string aFileName) { ExportTable.FromControl(this).WriteRtf(aFileName); }
        public void ExportToText(string aFileName, TextExportOptions aOptions) { ExportTable.FromControl(this).WriteText(aFileName, aOptions); }
        public void ExportToPdf(string aFileName) { ExportTable.FromControl(this).WritePdf(aFileName); }
    }
}
