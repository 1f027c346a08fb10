/*
 * A FormatWrite with an extra report title. The title starts as an empty string and can be set at
 * any time, alongside the base file name, generator name and permissible length.
 */
namespace BriteNo
{
  public class FormatUnicode : FormatWrite
  {
    private bool _IsUnsafeSignAdded;
    private string _ReportTitle;

    public FormatUnicode(string fileName, string generatorName, int permissibleLength) : base(fileName, generatorName, permissibleLength)
    {
      _ReportTitle = "";
    }

    public string ReportTitle
    {
      get => _ReportTitle;
      set
      {
        _ReportTitle = value;
      }
    }
  }
}
