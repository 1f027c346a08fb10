/*
 * Adds nothing to FormatWrite and only forwards the three constructor arguments to it.
 */
namespace BriteNo
{
  public class FormatParage : FormatWrite
  {

    public FormatParage(string fileName, string generatorName, int permissibleLength) : base(fileName, generatorName, permissibleLength)
    {
    }
  }
}
