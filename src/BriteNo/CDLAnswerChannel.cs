/*
 * Reads which logger channel an answer refers to and that channel's number format. The constructor
 * fixes the character position of the channel digit. ChannelNumberMode looks up the value that
 * ChannelNO reads there.
 */
using System;
using SelmeVia;

namespace BriteNo
{
    public class CDLAnswerChannel : CDLAnswer
    {
        #region Konstruktor
        internal CDLAnswerChannel(ByteBuffer aData, int aChannelIndex)
            : base(aData)
        {
            _ChannelIndex = aChannelIndex;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Nummernformat des Kanals im Logger
        /// </summary>
        public string ChannelNumberMode
        {
            get
            {
                // Indexes the table directly with ChannelNO, so only values 0 to 7 yield a format;
                // any other value throws.
                return _NumberModeTable[this.ChannelNO];
            }
        }

        /// <summary>
        /// Index Kanal im Logger
        /// </summary>
        public int ChannelNO
        {
            get
            {
                return GetInt(_ChannelIndex,1);
            }
        }
        #endregion

        #region private fields
        internal static string[] _NumberModeTable = new string[] 
        {"1D","2D","3D","4D","1A","2A","3A","4A"};

        private int _ChannelIndex;
        #endregion
    }
}
