/*
 * Lists .NET Framework versions; Unknown is zero, so it is the default.
 */
namespace SelmeVia
{
    public enum FrameworkVersion
    {
        Unknown,
        DotNet35,
        DotNet35Sp1,
        DotNet4Full,
        DotNet4Client,
    }
}
