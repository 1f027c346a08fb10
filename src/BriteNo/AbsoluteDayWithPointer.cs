/*
 * Decodes an 11-byte record into a calendar day and two 24-bit pointer values, which ToString
 * shows as six-digit hex. Both constructors decode the same way. The first keeps the given array
 * as it is. The second copies 11 bytes from an offset into its own array, so later changes to the
 * source buffer do not reach it.
 */
using System;

namespace BriteNo
{
    // 1X|                         12 Char    4struct@0x8d6cf Absolutes Day with pointers in Log pro format

    #region AbsoluteDayWithPointer class

    /// <summary>
    /// 12 Char    4struct@0x8d6cf Absolutes Day with pointers in Log pro format
    /// </summary>
    public class AbsoluteDayWithPointer
    {

        #region Fields

        /// <summary>
        /// Raw record bytes. Byte 0 is not decoded here.
        /// </summary>
        private byte[] _Bytes;

        private DateTime _Day;

        private int _RBlov;

        private int _RBlon;

        #endregion


        #region Properties

        /// <summary>
        /// Date
        /// </summary>
        public DateTime Day { get { return this._Day; } }

        /// <summary>
        /// Look-over pointer
        /// </summary>
        public int RBlov { get { return this._RBlov; } }

        /// <summary>
        /// Look-now pointer
        /// </summary>
        public int RBlon { get { return this._RBlon; } }

        #endregion


        #region Constructors

        internal AbsoluteDayWithPointer(byte[] aBytes)
        {
            _Bytes = aBytes;
            // The year is built as bytes[1] * 100 + bytes[2]. An out-of-range month or day makes
            // the DateTime constructor throw ArgumentOutOfRangeException.
            _Day = new DateTime(aBytes[1] * 100 + aBytes[2], aBytes[3], aBytes[4]);
            // Big-endian 24-bit value: bytes 0x01, 0x02, 0x03 give 0x010203 (66051).
            _RBlov = (aBytes[5] << 16) + (aBytes[6] << 8) + aBytes[7];
            _RBlon = (aBytes[8] << 16) + (aBytes[9] << 8) + aBytes[10];
        }

        internal AbsoluteDayWithPointer(byte[] aBytes, int aOffset)
        {
            _Bytes = new byte[11];
            // Throws if fewer than 11 bytes remain after aOffset.
            Array.Copy(aBytes, aOffset, this._Bytes, 0, 11);
            _Day = new DateTime(_Bytes[1] * 100 + _Bytes[2], _Bytes[3], _Bytes[4]);
            _RBlov = (_Bytes[5] << 16) + (_Bytes[6] << 8) + _Bytes[7];
            _RBlon = (_Bytes[8] << 16) + (_Bytes[9] << 8) + _Bytes[10];
        }

        #endregion


        #region ToString

        public override string ToString()
        {
            if (this == null)
            {
                return "";
            }
            return DataFileDetailed.rsDay + ": " + _Day.ToShortDateString() + "  RBlov: " + _RBlov.ToString("X6") + "  RBlon: " + _RBlon.ToString("X6");
        }

        #endregion

    }

    #endregion

}
