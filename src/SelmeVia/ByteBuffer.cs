/*
 * A growable sequence of bytes stored as boxed values in an ArrayList, with string-like helpers
 * for searching, slicing and splitting. Index 0 is treated as the least significant byte:
 * CompareTo compares from the highest index down, and the MSB hex form is written from the last
 * byte to the first. Strings map to bytes one char each through the low 8 bits, so text
 * conversions keep only characters below 256. Implicit conversions to and from byte[] copy the
 * contents, so byte arrays can be passed wherever a ByteBuffer is expected.
 */
using System;
using System.Collections;
using System.Text;
using System.Resources;
using System.Globalization;


namespace SelmeVia
{
    /// <summary>
    /// Implements a byte array buffer which can be used like a string in some ways
    /// For example: String method Substring(Start)
    /// </summary>
    public class ByteBuffer : IEnumerable {
        /// <summary>
        /// Holds boxed byte values only; the indexer and comparisons unbox each element with a byte
        /// cast.
        /// </summary>
        private ArrayList data;

        #region Construction

		public ByteBuffer() {
			data = new ArrayList();
		}

        public ByteBuffer(byte[] aVal) {
            data = new ArrayList(aVal);
        }

        public ByteBuffer(byte[] aVal, byte[] aVal2) {
            data = new ArrayList(aVal);
            data.AddRange(aVal2);
        }

		public ByteBuffer(int count) {
			// Starts with count zero bytes rather than an empty buffer with that capacity.
			data = new ArrayList(new byte[count]);
		}

        public ByteBuffer(string s) {
            data = new ArrayList();
            foreach(char ch in s) {
                // Keeps only the low 8 bits of each char, e.g. 'A' gives 0x41.
                data.Add((byte)ch);
            }
        }

        public ByteBuffer(ByteBuffer buffer) {
            data = new ArrayList();
            foreach(byte b in buffer) {
                data.Add(b);
            }
        }

		#endregion

		#region Properties

        /// <summary>
        /// returns the string of the buffer represented as hex with the MSB first
        /// </summary>
        public string AsHexStringMSB {
            get {
                StringBuilder str = new StringBuilder(data.Count * 2);
                // Walks from the last byte down, e.g. bytes {0x01, 0x02} give "0201".
                for(int i = data.Count - 1; i >= 0; --i) {
                    str.Append(this[i].ToString("X2"));
                }
                return str.ToString();
            }
            set {
                if (value == null) value = "";
                // Odd-length input gets a leading zero, e.g. "ABC" becomes "0ABC".
                if (value.Length % 2 == 1) value = "0" + value;
                data.Clear();
                // Pairs are read from the end, so "0102" stores 0x02 at index 0 and 0x01 at index
                // 1, undoing the getter. A non-hex pair throws from byte.Parse after the buffer
                // has already been cleared.
                for (int i = value.Length - 2; i >= 0; i -= 2) {
                    data.Add(byte.Parse(value.Substring(i, 2), NumberStyles.AllowHexSpecifier));
                }
            }
        }
        
        /// <summary>
        /// returns the string of the buffer represented as hex with the LSB first
        /// </summary>
        public string AsHexStringLSB {
            get {
                StringBuilder str = new StringBuilder(data.Count * 2);
                for(int i = 0; i < data.Count; ++i) {
                    str.Append(this[i].ToString("X2"));
                }
                return str.ToString();
            }
            set {
                if (value == null) value = "";
                if (value.Length % 2 == 1) value = "0" + value;
                data.Clear();
                // Pairs are stored in reading order, e.g. "0ABC" gives {0x0A, 0xBC}.
                for (int i = 0; i < value.Length; i+=2) {
                    data.Add(byte.Parse(value.Substring(i, 2), NumberStyles.AllowHexSpecifier));
                }
            }
        }
        
		/// <summary>
		/// returns the string of the buffer represented as hex with the LSB first, bytes separated by '|'
		/// </summary>
        public string AsHexStringLSBSeparated {
            get {
                StringBuilder str = new StringBuilder(data.Count * 3);
                for(int i = 0; i < data.Count; ++i) {
                    // A separator goes before every byte but the first, e.g. {0x01, 0x02} gives
                    // "01|02".
                    if (i > 0) str.Append('|');
                    str.Append(this[i].ToString("X2"));
                }
                return str.ToString();
            }
        }

        /// <summary>
		/// Number of bytes in the buffer
        /// </summary>
        public int Count {
            get {
                return data.Count;
            }
        }
        public byte this[int i] {
            get {
                return (byte)data[i];
            }
            set {
                data[i] = value;
            }
        }

        #endregion

        #region Methods

        public IEnumerator GetEnumerator() {
            return data.GetEnumerator();
        }
        
        /// <summary>
        /// Compares two buffers as unsigned numbers
        /// </summary>
        /// <returns>
        /// The object "other" is less than "this" : 1
        /// The object "other" is the same than "this" : 0
        /// The object "other" is greater than "this" : -1
        /// </returns>
        public int CompareTo(ByteBuffer other) {
            // A null other counts as zero.
            if (other == null) other = new ByteBuffer();
            int n = Math.Max(data.Count, other.Count);
            // Buffers of different length are compared as if the shorter were padded with zero
            // high bytes, so {0x01} equals {0x01, 0x00}. Example: {0x00, 0x02} against {0xFF,
            // 0x01} is decided at index 1, where 2 > 1 gives 1.
            for (int i = n-1; i >=0; --i) {
                byte bOther = 0;
                if (i < other.Count)
                    bOther = other[i];
                byte bThis = 0;
                if (i < data.Count)
                    bThis = (byte)data[i];
                if (bThis > bOther)
                    return 1;
                else if (bThis < bOther)
                    return -1;
            }
            return 0;
        }

        public void Add(byte[] bytes) {
            data.AddRange(bytes);
        }

        public void Add(ByteBuffer bytes, int offset, int count) {
            
            // An offset outside the source adds nothing.
            if (offset >= 0 && offset < bytes.Count) {
                // The copy is clipped to the source end. With 5 bytes, offset 3 and count 10, end
                // is 4 and indices 3 and 4 are copied; a count of 0 or less copies nothing.
                int end = offset + count < bytes.Count ? offset + count - 1 : bytes.Count - 1;
                for (int i = offset; i <= end; ++i){
                    data.Add(bytes[i]);
                }
            }
        }
        public void Add(byte[] bytes, int offset, int count) {
            
            if (offset >= 0 && offset < bytes.Length) {
                int end = offset + count < bytes.Length ? offset + count - 1 : bytes.Length - 1;
                for (int i = offset; i <= end; ++i){
                    data.Add(bytes[i]);
                }
            }
        }
        

        public void Add(ByteBuffer bytes) {
            data.AddRange(bytes.data);
        }

        public void Add(string s) {
            foreach(char ch in s) {
                data.Add((byte)ch);
            }
        }

        public void Add(byte b) {
            data.Add(b);
        }

        public void Insert(int index, byte b) {
            data.Insert(index, b);
        }

		public static ByteBuffer operator+(ByteBuffer l, ByteBuffer r) {
			ByteBuffer tmp = new ByteBuffer();
			tmp.Add(l);
			tmp.Add(r);
			return tmp;
		}

        public void Clear() {
            data.Clear();
        }

        public void RemoveRange(int startIndex, int count) {
            // A range that runs past the end is cut there, e.g. with 5 bytes RemoveRange(3, 10)
            // removes 2. A startIndex at or beyond the end removes nothing.
            if (data.Count >= startIndex + count) {
                data.RemoveRange(startIndex, count);
            }
            else {
                if (startIndex < data.Count) {
                    data.RemoveRange(startIndex, data.Count - startIndex);
                }
            }     
        }
        public void RemoveRange(int count) {
            RemoveRange(0, count);
        }

		public int IndexOf(ByteBuffer bytes, int startIndex) {
			// An empty or null pattern reports no match (-1) rather than index 0.
			if (bytes == null || bytes.Count == 0) return -1;
			for (int i = startIndex; i < data.Count; ++i) {
				//compare first element
				if (bytes[0] == (byte)data[i]) {
					//compare all elements
					int j = 0;
					for (; j < bytes.Count; ++j) {
						// A pattern that runs off the end leaves j below bytes.Count, so a partial
						// match at the tail is not reported.
						if (i + j >= data.Count) break;//end of data array
						if (bytes[j] != (byte)data[i + j]) break;//difence
					}
					//if we reach the end of the test array, we have a match
					if (j == bytes.Count) return i;
				}
			}
			return -1;//no match
		}
		public int IndexOf(ByteBuffer bytes) {
			return IndexOf(bytes, 0);
		}
		public int IndexOf(byte b) {
			// The byte array converts implicitly to a one-byte ByteBuffer.
			return IndexOf(new byte[] { b});
		}
        public int IndexOf(string s) {
            return IndexOf(Parse(s));
        }
        public int IndexOf(char ch) {
            return IndexOf((byte)ch);
        }

        public ByteBuffer GetRange(int startIndex, int count) {
            ByteBuffer tmp = new ByteBuffer();
            for (int i = startIndex; i < startIndex + count; ++i) {
                // Clipped at the end: a range past Count returns fewer bytes, or an empty buffer.
                if (i >= Count) break;
                tmp.Add(this[i]);
            }
            return tmp;
        }
        /// <summary>
        /// Gets the reminder of the data starting at a given index
        /// </summary>
        public ByteBuffer GetRange(int startIndex) {
			ByteBuffer tmp = new ByteBuffer();
            for (int i = startIndex; i < Count; ++i) {
				tmp.Add(this[i]);
			}
			return tmp;
        }

		public ByteBuffer[] Split(ByteBuffer separator, bool IncludeSeparator) {
            ArrayList ar = new ArrayList();
            int idx;
            int startIdx = 0;
            // The trailing piece is always added after the loop, so n separators give n+1 pieces.
            // For example, "a,b," split on ',' gives "a", "b" and an empty buffer, or "a,", "b,"
            // and an empty buffer when separators are included. An empty separator never matches,
            // so the whole buffer comes back as one piece.
            while ((idx = IndexOf(separator, startIdx)) != -1) {
                int count;
                if (IncludeSeparator)
                    count = idx - startIdx + separator.Count;
                else
                    count = idx - startIdx;

                ar.Add(GetRange(startIdx, count));
                startIdx = idx + separator.Count;
            }
            ar.Add(GetRange(startIdx, Count - startIdx));

            ByteBuffer[] results = new ByteBuffer[ar.Count];
            for (idx = 0; idx < ar.Count; ++idx) {//copy arraylist into array
                results[idx] = (ByteBuffer)ar[idx];
            }
            return results;
        }
        /// <summary>
        /// Split the data into a serie of packets of specified length
        /// </summary>
        public ByteBuffer[] Split(int length) {
            //calculate number of elements
            int cnt = Count / length;
            // Rounds the piece count up. With 10 bytes and length 4, cnt is 3 and the pieces cover
            // indices 0–3, 4–7 and 8–9. The method needs a positive length and a non-empty buffer.
            int rest = Count % length;
            if (rest != 0) {
                cnt++;
            }
            ByteBuffer[] result = new ByteBuffer[cnt];
            for (int i = 0; i < cnt-1; ++i) {
                result[i] = GetRange(i * length, length);
            }
            if (rest != 0) {
                result[cnt - 1] = GetRange((cnt - 1) * length, rest);
            }
            else {
                result[cnt-1] = GetRange((cnt - 1) * length, length);
            }
            return result;
        }

        /// <summary>
        /// Swap places between
        /// 01 33
        /// 23 23
        /// </summary>
        public void Swap() {
            // Reverses the bytes in place, e.g. {0x01, 0x23, 0x33} becomes {0x33, 0x23, 0x01}; the
            // middle byte of an odd count stays put.
            for (int i = 0; i < Count / 2; ++i) {
                byte b = this[i];
                data[i] = data[Count-1-i];
                data[Count-1-i] = b;
            }
        }

		/// <summary>
		/// returne un ByteBuffer à partir d'une string
		/// </summary>
		public static ByteBuffer Parse(string s) {
			if (s == null) s = "";
			byte[] b = new byte[s.Length];
			for (int i = 0; i < s.Length; ++i) {
				b[i] = (byte)s[i];
			}
			// The byte array converts implicitly to the returned ByteBuffer; null input gives an
			// empty buffer.
			return b;
		}

        /// <summary>
        /// Return a text representation
        /// </summary>
        public override string ToString() {
            string s = "";
            for (int i = 0; i < Count; ++i) {
                // Each byte becomes the char with the same code, so Parse(ToString()) returns the
                // same bytes.
                s = s + (char)this[i];
            }
            return s;
        }

		public static byte[] FromHexString(string aHexString) {

            if (aHexString == null) aHexString = "";
			// Unlike the hex property setters, odd-length input is rejected rather than padded
			// with a leading zero.
			if (aHexString.Length % 2 == 1)
				throw new Exception(rsInvalidStringRepresentation);
			
			int iNumChars = aHexString.Length / 2;

			byte[] r = new Byte[iNumChars];

            for (int i = 0; i < iNumChars; ++i) {
                // Bytes come out in reading order, e.g. "0AFF" gives {0x0A, 0xFF}.
                r[i] = byte.Parse(aHexString.Substring(2 * i, 2), NumberStyles.AllowHexSpecifier);
            }
			return r;
        }
        #endregion

        #region implicit conversion

        public static implicit operator ByteBuffer(byte[] aVal) {
            return new ByteBuffer(aVal);
        }
        public static implicit operator byte[](ByteBuffer aVal) {
            // A null buffer converts to a null array; otherwise the bytes are copied into a new
            // array.
            if (aVal == null) return null;
            byte[] b = new byte[aVal.Count];
            aVal.data.CopyTo(b);
            return b;
        }
        #endregion

        #region Resources

        /// <summary>
        /// The error text for invalid hex strings is looked up under this resource name.
        /// </summary>
        private static ResourceManager rm = new ResourceManagerEx("SelmeVia.ByteBuffer");

        static string rsInvalidStringRepresentation { get { return rm.GetString("InvalidStringRepresentation"); } }

        #endregion
    }
}
