// Own type missing from the first commit: lists the serial ports of this machine (System.IO.Ports), written from this program's calls.
using System;
using System.Collections;
using System.IO.Ports;

namespace BriteNo
{
    public static class SerialPortExtendedList
    {
        public static void GetPortList(ArrayList aList)
        {
            string[] names = SerialPort.GetPortNames();
            Array.Sort(names, StringComparer.OrdinalIgnoreCase);
            foreach (string name in names)
                aList.Add(new SerialPortExtendedInfo(name));
        }
    }
}
