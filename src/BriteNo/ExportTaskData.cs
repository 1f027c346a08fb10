// Own type missing from the first commit: the export task handed to FormatUncertAnalysis; no member of it is used.
namespace BriteNo
{
    public class ExportTaskData
    {
    }
}
