namespace BriteNo
{
    // 01|                        fill up bytes to make the current block length 128 byte

    /// <summary>
    /// fill up bytes to make the current block length 128 byte
    /// </summary>
    public class DataFileDetailedItemFiller : DataFileDetailedItem
    {
        #region Properties

        public bool IsEmpty
        {
            get
            {
                // The filler is empty when every byte equals the first one, whatever that byte is.
                byte _Value = _Data[_Offset];
                for (int _Index = _Offset + 1; _Index < _Offset + _Size; _Index++)
                {
                    if (_Data[_Index] != _Value)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        #endregion


        #region Constructors

        internal DataFileDetailedItemFiller(byte[] aData, int aOffset)
            : base(DataFileDetailedItemKind.Filler, aData, aOffset)
        {
        }

        #endregion

    }

}
