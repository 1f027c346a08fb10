// Own type missing from the first commit: one serial port of this machine, written from this program's calls.
namespace BriteNo
{
    public class SerialPortExtendedInfo
    {
        private string _PortName;

        public SerialPortExtendedInfo(string aPortName)
        {
            _PortName = aPortName;
        }

        public string PortName
        {
            get { return _PortName; }
        }

        // The port combo box shows its items by ToString.
        public override string ToString()
        {
            return _PortName;
        }
    }
}
