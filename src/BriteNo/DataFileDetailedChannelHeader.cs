// Own type missing from the first commit: one 741-byte channel header of a detailed file, read as LoggerRecord.cs and ChannelRecordAnalog.cs write it.
using System;
using System.Collections.Generic;

namespace BriteNo
{
    /// <summary>
    /// A header that holds no channel (mode byte neither 'D' nor 'A'). The item kinds are read in
    /// order, each as long as DataFileDetailedItem sizes it, so the offsets follow the writers:
    /// memo 1 and 248, number/mode 252, name 254, comment 262, mode fields from 278, alarm area
    /// marker 494.
    /// </summary>
    public class DataFileDetailedChannelHeader : DataFileDetailedItemCollection
    {
        internal const int Size = 741;

        protected static readonly DataFileDetailedItemKind[] IdleKinds = Layout();

        private int _ChannelIndex;
        private Dictionary<DataFileDetailedItemKind, DataFileDetailedItem> _Items;

        internal DataFileDetailedChannelHeader(string aPath, byte[] aData, int aChannelIndex)
            : base(aPath, aData, Size + aChannelIndex * Size)
        {
            _ChannelIndex = aChannelIndex;
        }

        protected static DataFileDetailedItemKind[] Layout(params DataFileDetailedItemKind[] aModeKinds)
        {
            List<DataFileDetailedItemKind> kinds = new List<DataFileDetailedItemKind>();
            kinds.AddRange(new DataFileDetailedItemKind[] {
                DataFileDetailedItemKind.StructureByte, DataFileDetailedItemKind.UserMemoPart01,
                DataFileDetailedItemKind.StructureByte, DataFileDetailedItemKind.UserMemoPart02,
                DataFileDetailedItemKind.ChannelNumberMode, DataFileDetailedItemKind.ChannelName,
                DataFileDetailedItemKind.ChannelComment });
            kinds.AddRange(aModeKinds);
            kinds.AddRange(new DataFileDetailedItemKind[] {
                DataFileDetailedItemKind.Filler, DataFileDetailedItemKind.StructureByte, DataFileDetailedItemKind.Filler });
            return kinds.ToArray();
        }

        protected virtual DataFileDetailedItemKind[] ItemKinds
        {
            get { return IdleKinds; }
        }

        protected override IEnumerator<DataFileDetailedItem> DoGetEnumerator()
        {
            int offset = _Offset;
            foreach (DataFileDetailedItemKind kind in ItemKinds)
            {
                DataFileDetailedItem item = kind == DataFileDetailedItemKind.Filler
                    ? new DataFileDetailedItemFiller(_Data, offset)
                    : new DataFileDetailedItem(kind, _Data, offset);
                yield return item;
                offset += item.Size;
            }
        }

        // The first item of the given kind; parse errors surface when its Value is read.
        protected DataFileDetailedItem GetItem(DataFileDetailedItemKind aKind)
        {
            if (_Items == null)
            {
                _Items = new Dictionary<DataFileDetailedItemKind, DataFileDetailedItem>();
                foreach (DataFileDetailedItem item in this)
                {
                    if (!_Items.ContainsKey(item.Kind))
                        _Items.Add(item.Kind, item);
                }
            }
            return _Items[aKind];
        }

        public virtual DataFileDetailedChannelMode ChannelMode
        {
            get { return DataFileDetailedChannelMode.Idle; }
        }

        public int ChannelIndex
        {
            get { return _ChannelIndex; }
        }

        public string ChannelNumberMode
        {
            get { return (string)GetItem(DataFileDetailedItemKind.ChannelNumberMode).Value; }
        }

        public string ChannelName
        {
            get { return (string)GetItem(DataFileDetailedItemKind.ChannelName).Value; }
        }
    }
}
