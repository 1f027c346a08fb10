// Stand-in for the missing SelmeVia.ListEntry: written from this program's calls (combo box items with a value).
namespace SelmeVia
{
    public class ListEntry
    {
        private string _Text;
        private object _Value;

        public ListEntry(string aText, object aValue)
        {
            _Text = aText;
            _Value = aValue;
        }

        public string Text
        {
            get { return _Text; }
        }

        public object Value
        {
            get { return _Value; }
        }

        // Combo boxes show an item through ToString.
        public override string ToString()
        {
            return _Text;
        }
    }
}
