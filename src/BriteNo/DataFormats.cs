/*
 * Parses fixed-layout logger answers into typed values, one class per answer kind, each built on a
 * ByteBuffer through the CDLAnswer or CDLAnswerChannel base. Most values are decoded on demand
 * through the base helpers GetHexInt and GetHexIntSigned. Text and measuring-value arrays are
 * built on first access and then cached. The two data-block answers require at least 256 bytes:
 * they copy 246 payload bytes in the constructor, and every later accessor throws
 * InvalidLoggerResponse when the answer is shorter. Status bytes are decoded eagerly into a
 * collection indexed by global status-byte number.
 */
using System;
using SelmeVia;
using BriteNo;

namespace BriteNo
{
	/// <summary>
	/// Summary description for CDLAnswerDeleteMinMax.
	/// </summary>
	public class CDLAnswerDeleteMinMax: CDLAnswerChannel
	{
		internal CDLAnswerDeleteMinMax(ByteBuffer aData):base(aData,1)
		{
		}
		#region Properties
		public DeleteMinMaxValuesRequest Request
		{
			// The request kind is the raw value at index 2, cast straight to the enum.
			get{return (DeleteMinMaxValuesRequest)Data[2];}
		}
		#endregion
	}

	/// <summary>
	/// Summary description for CDLAnswerDetailedData.
	/// </summary>
	public class CDLAnswerDetailedData: CDLAnswer
	{
		private byte[] _Block = null;

		internal CDLAnswerDetailedData(ByteBuffer aData):base(aData)
		{			
			// Shorter answers leave _Block null; the Block getter then throws instead of returning
			// null.
			if(aData.Count >= 256){
                _Block = new byte[246];
                // Indices 5 to 250 hold the 246 payload bytes, so the copy stops just before the
                // checksum field at 251.
                Array.Copy((byte[])aData, 5, _Block, 0, 246);
			}
		}
		#region Properties
		public byte[] Block
		{
			get
			{
				if(Data.Length < 256){throw new Exception(CDLAnswer.InvalidLoggerResponse);}
				return _Block;
			}
		}
        public int CheckSum
        {
            get
            {
                if(Data.Length < 256){throw new Exception(CDLAnswer.InvalidLoggerResponse);}
                // The checksum field comes from GetHexInt(251, 4), which sits right after the
                // payload.
                return GetHexInt(251, 4);
            }
        }
        public bool IsCheckSumValid
        {
            get
            {
                if (Bytes.Length < 256) { throw new Exception(CDLAnswer.InvalidLoggerResponse); }
                int SumOfSection1 = 0;
                int SumOfSection2 = 0; // sum of data section
                // The loop sums every payload byte from 5 to 250 inclusive, 246 bytes in all. The
                // sum is at most 246 * 255 = 62730, which stays below 65535.
                for (int I = 5; I <= 250; I++)
                {
                    SumOfSection2 = SumOfSection2 + _Bytes[I];
                }
                // the sum of all the calculated sections
                int TotalSum = SumOfSection1 + SumOfSection2;
                return TotalSum == CheckSum;
            }
        }
        public bool IsLastBlock
        {
            get
            {
                int byteindex;
                int datastart;
                int dataend;
                if (Bytes.Length < 256) { throw new Exception(CDLAnswer.InvalidLoggerResponse); }
                // scan current block
                datastart = 5;
                dataend = 250;
                // The scan runs backwards so that trailing zero padding is skipped until the first
                // non-zero byte decides the result.
                for (byteindex = dataend; byteindex >= datastart; byteindex--)
                {
                    // A marker followed by zeros (for example, at 249 with 250 zero) gives true. A
                    // marker in the last slot, 250, gives false.
                    if (_Bytes[byteindex] == DataFileDetailed.coEndOfDataByte)
                    {
                        // Last line of logger memory not necessaryly filled
                        return byteindex < dataend;
                    }
                    if (_Bytes[byteindex] != (byte)0)
                    {
                        // any other non-zero value
                        return false;
                    }
                }

                // current block is empty
                return true;
            }
        }
        public bool IsBlockEmpty
        {
            get
            {
                int I;
                if (Bytes.Length < 256) { throw new Exception(CDLAnswer.InvalidLoggerResponse); }
                // scan current block
                int datastart = 5;
                int dataend = 250;
                // The block counts as empty only if every byte from 5 to 250 is zero; the first
                // non-zero byte returns false.
                for (I = datastart; I <= dataend; I++)
                {
                    if (_Bytes[I] != (byte)0)
                    {
                        return false;
                    }
                }
                return true;
            }
        }
		#endregion
	}
	
	/// <summary>
	/// Summary description for CDLAnswerStatisticalData.
	/// </summary>
	public class CDLAnswerStatisticalData: CDLAnswer
	{
		private byte[] _Block = null;

		internal CDLAnswerStatisticalData(ByteBuffer aData):base(aData)
		{
			if(Data.Length >= 256)
			{
                _Block = new byte[246];
                // Unlike the detailed answer, this copy takes the 246 bytes starting at offset 6.
                Array.Copy((byte[])aData, 6, _Block, 0, 246);
            }			
		}
		#region Properties
		public StatisticalDataRequest Request
		{
			// The request number is the byte at index 1 minus _AsciiCharZero.
			get{return (StatisticalDataRequest)(Data[1] - _AsciiCharZero);}
		}
        public byte[] Block
        {
            get
            {
                if (Data.Length < 256) { throw new Exception(CDLAnswer.InvalidLoggerResponse); }
                return _Block;
            }
        }
        public int CheckSum
        {
            get
            {
                if (Data.Length < 256) { throw new Exception(CDLAnswer.InvalidLoggerResponse); }
                return GetHexInt(251, 4);
            }
        }
		public bool CheckSumValid()
		{
			if(Data.Length < 256){throw new Exception(CDLAnswer.InvalidLoggerResponse);}
			int SumOfSection1 = 0;
			int SumOfSection2 = 0; // sum of the data block
			// Sums bytes 5 to 250 inclusive from _Data and compares the total with the
			// GetHexInt(251, 4) checksum.
			for(int I = 5;I <= 250;I++)
			{
				SumOfSection2 = SumOfSection2 + _Data[I];
			}
			// the sum of all the calculated sections
			int TotalSum = SumOfSection1 + SumOfSection2;
            return TotalSum == CheckSum;
        }
		#endregion
	}

	/// <summary>
	/// Summary description for CDLAnswerStatusBytes.
	/// </summary>
	public class CDLAnswerStatusBytes: CDLAnswer
	{
		private StatusByteCollection _StatusByte;

		internal CDLAnswerStatusBytes(ByteBuffer aData):base(aData)
		{
			// Each answer carries three status bytes. Index0 is the global number of the first of
			// them, so the collection can be indexed by status-byte number.
			object[] SBs = new object[3];
			int Index0 = 0;
			// An answer starting with 'S' holds bytes 1 to 3 at offsets 1, 3 and 5. Otherwise the
			// character at index 1 selects a group of three whose values sit at offsets 2, 4 and
			// 6.
			if(aData[0] == 0x53){
                Index0 = 1;
				SBs[0] = (LoggerStatusByte1)GetHexInt(1,2);
				SBs[1] = (LoggerStatusByte2)GetHexInt(3,2);
				SBs[2] = (LoggerStatusByte3)GetHexInt(5,2);
			}
			else if(aData[1] == 0x30){
                Index0=4;
				SBs[0] = (LoggerStatusByte4)GetHexInt(2,2);
				SBs[1] = (LoggerStatusByte5)GetHexInt(4,2);
				SBs[2] = (LoggerStatusByte6)GetHexInt(6,2);
			}
				else if(aData[1] == 0x31){
                Index0=7;
				// Positions with no enum type are stored as a plain byte, so callers must cast
				// each entry by its index.
				SBs[0] = (byte)GetHexInt(2,2);
				SBs[1] = (LoggerStatusByte8)GetHexInt(4,2);
				SBs[2] = (LoggerStatusByte9)GetHexInt(6,2);
			}
				else if(aData[1] == 0x32){
                Index0=10;
				SBs[0] = (LoggerStatusByteA)GetHexInt(2,2);
				SBs[1] = (LoggerStatusByteB)GetHexInt(4,2);
				SBs[2] = (byte)GetHexInt(6,2);
			}
				else if(aData[1] == 0x33){
                Index0=13;
				SBs[0] = (LoggerStatusByteD)GetHexInt(2,2);
				SBs[1] = (byte)GetHexInt(4,2);
				SBs[2] = (byte)GetHexInt(6,2);
			}
			// If no branch matches, Index0 stays 0 and all three entries stay null.
			_StatusByte = new StatusByteCollection(Index0,SBs);
		}
		#region Properties
		public StatusBytesRequest Request
		{
			get
			{
				if(Data[0] == 'S'){return StatusBytesRequest.S1to3;}
				// The digit character is turned into its group number; for example, '2' (0x32)
				// minus 0x30 gives 2.
				return (StatusBytesRequest)(_Data[1]-0x30);
			}
		}
		public StatusByteCollection StatusByte
		{
            get { return _StatusByte; }
        }
		#endregion

		#region StatusByteCollection nested class
		public class StatusByteCollection
		{
			private int _Index0;
			private object[] _Status;

			internal StatusByteCollection(int aIndex0, object[] aStatus)
			{
                _Index0 = aIndex0;
				_Status = aStatus;
            }
			public object this[int aIndex]
			{
				get
				{
					// Only Index0 to Index0 + 2 are accepted. With Index0 = 7, indices 7, 8 and 9
					// map to slots 0, 1 and 2, and 10 throws.
					if(aIndex < _Index0 || aIndex >= _Index0+3)
					{
						throw new Exception("Invalid status byte index");
					}
					return _Status[aIndex-_Index0];
				}
			}
        }
		#endregion
    }

	/// <summary>
	/// Summary description for CDLAnswerLanguageTexts.
	/// </summary>
	public class CDLAnswerLanguageTexts: CDLAnswer
	{
		private string[] _Text = null;

		internal CDLAnswerLanguageTexts(ByteBuffer aData):base(aData)
		{
		}
		#region Properties
		public int TripleNO
		{
			get{return GetHexInt(1,4);}
		}
		public string[] Text
		{
			get
			{
				// The three texts are cut on the first call and reused afterwards.
				if(_Text == null){
					_Text = new string[3];
					// The texts are 16-character fields that start 17 apart, at 5, 22 and 39.
					_Text[0] = GetString(5);
					_Text[1] = GetString(22);
					_Text[2] = GetString(39);
                }
				return _Text;
            }
        }
		#endregion

		#region Aux methods
		private string GetString(int aOffset)
		{
			string S = Data.Substring(aOffset,16);
			// Each field is cut at the first NUL. A field with no NUL is returned whole, and one
			// that starts with NUL gives an empty string.
			int Index = S.IndexOf('\x00');
			if(Index < 0){return S;}
			return S.Substring(0,Index);
		}
		#endregion
	}

	/// <summary>
	/// Summary description for CDLAnswerChannelActualMeasuringValue.
	/// </summary>
	public class CDLAnswerChannelActualMeasuringValue:CDLAnswerChannel
	{
		internal CDLAnswerChannelActualMeasuringValue(ByteBuffer aData):base(aData,1)
		{
		}
		#region Properties
		public int Value
		{
			get{return GetHexIntSigned(2);}
		}
		#endregion
	}

	/// <summary>
	/// Summary description for CDLAnswerLoggerActualMeasuringValues.
	/// </summary>
	public class CDLAnswerLoggerActualMeasuringValues:CDLAnswer
	{
		private int[] _Value = null;

		internal CDLAnswerLoggerActualMeasuringValues(ByteBuffer aData):base(aData)
		{
		}
		#region Properties
		public int[] Value
		{
			get
			{
				if(_Value == null)
				{
					// Eight signed values are read at a stride of 8, from offset 2 up to 58, and
					// are cached after the first read.
					_Value = new int[8];
					_Value[0] = GetHexIntSigned(2);
					_Value[1] = GetHexIntSigned(10);
					_Value[2] = GetHexIntSigned(18);
					_Value[3] = GetHexIntSigned(26);
					_Value[4] = GetHexIntSigned(34);
					_Value[5] = GetHexIntSigned(42);
					_Value[6] = GetHexIntSigned(50);
					_Value[7] = GetHexIntSigned(58);
				}
				return _Value;
			}
		}
		#endregion
	}

	/// <summary>
	/// Summary description for CDLAnswerMemoryThreshold.
	/// </summary>
	public class CDLAnswerMemoryThreshold:CDLAnswerChannel
	{
		internal CDLAnswerMemoryThreshold(ByteBuffer aData):base(aData,1)
		{
		}
		#region Properties
		public int Value
		{
			get{return GetHexInt(2,4);}
		}
		#endregion
	}

	/// <summary>
	/// Summary description for CDLAnswerContactBouncing.
	/// </summary>
	public class CDLAnswerContactBouncing:CDLAnswerChannel
	{
		internal CDLAnswerContactBouncing(ByteBuffer aData):base(aData,1)
		{
		}
		#region Properties
		public int Value
		{
			get{return GetHexInt(2,2);}
		}
		#endregion
	}

	/// <summary>
	/// Summary description for CDLAnswerDamping.
	/// </summary>
	public class CDLAnswerDamping:CDLAnswerChannel
	{
		internal CDLAnswerDamping(ByteBuffer aData):base(aData,1)
		{
		}
		#region Properties
		public int Value
		{
			get{return GetHexInt(2,2);}
		}
		#endregion
	}

	public class CDLAnswerPasswords:CDLAnswer
	{
		internal CDLAnswerPasswords(ByteBuffer aData):base(aData)
		{
		}
		#region Properties
		public string ReadoutPassword
		{
			// The three 8-character fields lie back to back at 1, 9 and 17. Trim removes the
			// padding around each value.
			get{return Data.Substring(1,8).Trim();}
		}
		public string ProgramPassword
		{
			get{return Data.Substring(9,8).Trim();}
		}
		public string MasterPassword
		{
			get{return Data.Substring(17,8).Trim();}
		}
		#endregion
	}
}
