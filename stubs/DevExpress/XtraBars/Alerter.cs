// Stand-in for DevExpress (XtraBars.Alerter): the program only names this namespace in a using line (DialogKeepModemActive.cs) and uses none of its types.
namespace DevExpress.XtraBars.Alerter
{
    class NamespaceMarker
    {
    }
}
