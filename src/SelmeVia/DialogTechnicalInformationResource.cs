// Stand-in for the missing generated class of DialogTechnicalInformationResource.resx: written from this program's calls; reads the resx beside it.
namespace SelmeVia
{
    internal static class DialogTechnicalInformationResource
    {
        private static readonly System.Resources.ResourceManager rm = new System.Resources.ResourceManager("SelmeVia.DialogTechnicalInformationResource", typeof(DialogTechnicalInformationResource).Assembly);

        internal static string Time { get { return rm.GetString("Time"); } }
        internal static string Language { get { return rm.GetString("Language"); } }
        internal static string OperatingSystem { get { return rm.GetString("OperatingSystem"); } }
        internal static string Error { get { return rm.GetString("Error"); } }
    }
}
