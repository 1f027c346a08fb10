/*
 * Wraps one data-event item from the file buffer. It passes the item's bytes to a
 * DataFileDetailedDataEventValue that is updated through the given context, and it reports the
 * item length for a given format byte.
 */
namespace BriteNo
{
    public class DataFileDetailedItemDataEvent : DataFileDetailedItem
    {

        #region Properties

        private DataFileDetailedDataEventValue _Value;

        public override object Value
        {
            get { return this._Value; }
        }

        #endregion


        #region Constructors

        internal DataFileDetailedItemDataEvent(byte[] aData, int aOffset, LoggerDataContext aContext)
            : base(DataFileDetailedItemKind.DataEvent, aData, aOffset)
        {
            // Decoding and the channel-context update happen at construction, so items must be
            // created in file order.
            _Value = new DataFileDetailedDataEventValue(this.Bytes, aContext);
        }

        #endregion


        #region Params

        /// <summary>
        /// Returns the total item length including the format byte, matching the offsets the value
        /// decoders read: 0xC0 and above gives 2 (bytes 0-1), and 0x1C gives 6 (bytes 0-5). Formats
        /// not listed fall back to 1.
        /// </summary>
        internal static int GetItemSize(byte aFormat)
        {
            if (aFormat >= 0xC0) return 2;
            if (aFormat >= 0xB0) return 3;
            if (aFormat >= 0xA0) return 4;
            if (aFormat >= 0x90) return 3;
            if (aFormat >= 0x80) return 4;
            if (aFormat >= 0x60) return 5;
            if (aFormat >= 0x50) return 2;
            if (aFormat >= 0x30) return 3;
            if (aFormat >= 0x20) return 4;
            if (aFormat == 0x1F) return 5;
            if (aFormat == 0x1E) return 6;
            if (aFormat == 0x1D) return 4;
            if (aFormat == 0x1C) return 6;
            if (aFormat >= 0x10) return 1;
            if (aFormat == 0x0F) return 1;
            if (aFormat >= 0x08) return 1;
            if (aFormat == 0x07) return 1;
            if (aFormat == 0x06) return 1;
            if (aFormat >= 0x04) return 1;
            if (aFormat == 0x03) return 5;
            if (aFormat == 0x02) return 5;
            if (aFormat == 0x01) return 11;
            return 1;
        }

        #endregion
        
    }

}
