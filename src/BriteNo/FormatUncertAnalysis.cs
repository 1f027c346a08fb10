/*
 * A FormatWrite that also keeps the ExportTaskData given at construction. TaskData exposes it
 * read-only, so it cannot be replaced afterwards.
 */
namespace BriteNo
{
  public class FormatUncertAnalysis : FormatWrite
  {
    private ExportTaskData taskData;

    public ExportTaskData TaskData { get => taskData; }

    public FormatUncertAnalysis(string fileName, string generatorName, int permissibleLength, ExportTaskData taskData) : base(fileName, generatorName, permissibleLength)
    {
      this.taskData = taskData;
    }

  }
}
