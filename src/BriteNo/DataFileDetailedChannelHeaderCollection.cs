// Own type missing from the first commit: the four channel headers after the logger header of a detailed file, written from this program's calls.
using System.Collections;
using System.Collections.Generic;

namespace BriteNo
{
    public class DataFileDetailedChannelHeaderCollection : IEnumerable<DataFileDetailedChannelHeader>
    {
        private const int ChannelCount = 4;

        // Offset of the mode letter inside a channel header: the second character of the
        // channel number/mode ("1D" pulse, "1A" analog).
        private const int offsetMode = 253;

        private DataFileDetailedChannelHeader[] _Headers = new DataFileDetailedChannelHeader[ChannelCount];

        internal DataFileDetailedChannelHeaderCollection(string aPath, byte[] aData)
        {
            for (int i = 0; i < ChannelCount; i++)
            {
                switch ((char)aData[DataFileDetailedChannelHeader.Size * (i + 1) + offsetMode])
                {
                    case 'D':
                        _Headers[i] = new DataFileDetailedChannelHeaderPulse(aPath, aData, i);
                        break;
                    case 'A':
                        _Headers[i] = new DataFileDetailedChannelHeaderAnalog(aPath, aData, i);
                        break;
                    default:
                        _Headers[i] = new DataFileDetailedChannelHeader(aPath, aData, i);
                        break;
                }
            }
        }

        public DataFileDetailedChannelHeader this[int aIndex]
        {
            get { return _Headers[aIndex]; }
        }

        // The header of the named channel, or null when the file holds no such channel.
        public DataFileDetailedChannelHeader this[string aChannelName]
        {
            get
            {
                int index = IndexOf(aChannelName);
                return index < 0 ? null : _Headers[index];
            }
        }

        public int IndexOf(string aChannelName)
        {
            for (int i = 0; i < ChannelCount; i++)
            {
                if (_Headers[i].ChannelName == aChannelName)
                    return i;
            }
            return -1;
        }

        public IEnumerator<DataFileDetailedChannelHeader> GetEnumerator()
        {
            return ((IEnumerable<DataFileDetailedChannelHeader>)_Headers).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _Headers.GetEnumerator();
        }
    }
}
