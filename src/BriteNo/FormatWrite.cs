// Own type missing from the first commit: base of the Format* export writers, written from their constructor calls.
namespace BriteNo
{
    public abstract class FormatWrite
    {
        protected readonly string _FileName;
        protected readonly string _GeneratorName;
        protected readonly int _PermissibleLength;

        protected FormatWrite(string fileName, string generatorName, int permissibleLength)
        {
            _FileName = fileName;
            _GeneratorName = generatorName;
            _PermissibleLength = permissibleLength;
        }
    }
}
