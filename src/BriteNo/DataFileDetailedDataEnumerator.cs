// Own type missing from the first commit: walks the data items after the headers of a detailed file, like DataFileDetailedData.GetNextItem.
namespace BriteNo
{
    /// <summary>
    /// The data lies in 247-byte portions, each starting with a structure byte; an item crossing
    /// a portion start skips that byte (DataFileDetailedItem.GetBytes). Zero bytes come as a
    /// filler up to the next portion. Items are created in file order so the context times them.
    /// </summary>
    public class DataFileDetailedDataEnumerator : DataFileDetailedEnumerator
    {
        private LoggerDataContext _Context;

        internal DataFileDetailedDataEnumerator(byte[] aData, LoggerDataContext aContext)
            : base(aData)
        {
            _Context = aContext;
        }

        public override bool MoveNext()
        {
            if (_Data == null || _Offset >= _Data.Length)
                return false;
            if (_Offset % DataFileDetailed.PortionSize == 0)
            {
                _Current = new DataFileDetailedItem(DataFileDetailedItemKind.StructureByte, _Data, _Offset);
                _Offset++;
                return true;
            }
            _Current = DataFileDetailedItem.Create(_Data, _Offset, _Context);
            int nextPortion = (_Offset / DataFileDetailed.PortionSize + 1) * DataFileDetailed.PortionSize;
            if (nextPortion < _Offset + _Current.Size)
                _Offset++;
            _Offset += _Current.Size;
            return true;
        }

        public override void Reset()
        {
            // Called by the base constructor: it may use constants only.
            _Offset = DataFileDetailedData.FirstItemOffset;
        }
    }
}
