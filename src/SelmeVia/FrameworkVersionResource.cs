// Stand-in for the missing generated class of FrameworkVersionResource.resx: written from this program's calls; reads the resx beside it.
namespace SelmeVia
{
    internal static class FrameworkVersionResource
    {
        private static readonly System.Resources.ResourceManager rm = new System.Resources.ResourceManager("SelmeVia.FrameworkVersionResource", typeof(FrameworkVersionResource).Assembly);

        internal static string DotNet35 { get { return rm.GetString("DotNet35"); } }
        internal static string DotNet35Sp1 { get { return rm.GetString("DotNet35Sp1"); } }
        internal static string DotNet4Full { get { return rm.GetString("DotNet4Full"); } }
        internal static string DotNet4Client { get { return rm.GetString("DotNet4Client"); } }
        internal static string Unknown { get { return rm.GetString("Unknown"); } }
    }
}
