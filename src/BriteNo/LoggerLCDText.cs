/*
 * Keeps a numbered set of display texts, one per letter slot A to T, and normalizes every text as
 * it is stored and again as it is read. The text is made non-null, trimmed, cut to 16 characters
 * and passed through code page 1252, so each slot only ever holds what that single-byte code page
 * can represent. GetTranslatedText picks a slot by letter through reflection, and GetLCDChar maps
 * a single display byte back to text with the same code page. Instances sort by ID, and ID is
 * written as an XML attribute when serialized.
 */
using System;
using System.Xml.Serialization;
using System.Text;
using System.Reflection;

namespace BriteNo {
    /// <summary>
    /// IComparable lets a list of these be sorted by ID alone; the texts play no part in ordering.
    /// </summary>
    public class LoggerLCDText:IComparable<LoggerLCDText> {

        /// <summary>
        /// Backing value for ID; a fresh instance from the parameterless constructor starts at 0.
        /// </summary>
        private UInt16 _ID;
        /// <summary>
        /// A public parameterless constructor is what XmlSerializer needs to create instances while
        /// reading.
        /// </summary>
        public LoggerLCDText() {
        }

        public LoggerLCDText(UInt16 id) : this(){
            _ID = id;
        }

        [XmlAttribute]
        public UInt16 ID {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// Builds the property name from the letter, e.g. 'C' gives "TextC". The name is matched
        /// case-sensitively, so 'c' or a letter with no slot, such as 'L', throws. The value is
        /// read through the getter, so it comes back already normalized.
        /// </summary>
        public string GetTranslatedText(char language) {
            Type t = typeof(LoggerLCDText);
            PropertyInfo pi = t.GetProperty("Text" + language);
            if (pi == null)
                throw new Exception("Unknown language '" + language + "'.");

            return (string)pi.GetValue(this, null);
        }

        /// <summary>
        /// Codes below 32 yield an empty string; any other byte is decoded as code page 1252, e.g.
        /// 0x41 gives "A".
        /// </summary>
        public static string GetLCDChar(byte code) {
            if (code < 32) {
                return "";
            }

            byte[] srcArray = new byte[] { code };

            byte[] dstArray = Encoding.Convert(
                Encoding.GetEncoding(1252),
                Encoding.Unicode,
                srcArray
            );

            return new string(Encoding.Unicode.GetChars(dstArray));
        }

        /// <summary>
        /// UInt16 operands are promoted to int, so the difference stays within -65535..65535 and
        /// cannot overflow; e.g. ID 3 against ID 10 gives -7, sorting 3 first.
        /// </summary>
        public int CompareTo(LoggerLCDText other) {
            return ID - other.ID;
        }

        /// <summary>
        /// Each slot normalizes on both set and get, so a slot never set reads as "" rather than
        /// null.
        /// </summary>
        public string TextA
        {
            get { return transformToLCDText(_TextA); }
            set { _TextA = transformToLCDText(value); }
        }

        public string TextB
        {
            get { return transformToLCDText(_TextB); }
            set { _TextB = transformToLCDText(value); }
        }

        public string TextC
        {
            get { return transformToLCDText(_TextC); }
            set { _TextC = transformToLCDText(value); }
        }

        public string TextD
        {
            get { return transformToLCDText(_TextD); }
            set { _TextD = transformToLCDText(value); }
        }

        public string TextE
        {
            get { return transformToLCDText(_TextE); }
            set { _TextE = transformToLCDText(value); }
        }

        public string TextF
        {
            get { return transformToLCDText(_TextF); }
            set { _TextF = transformToLCDText(value); }
        }

        public string TextG
        {
            get { return transformToLCDText(_TextG); }
            set { _TextG = transformToLCDText(value); }
        }

        public string TextH
        {
            get { return transformToLCDText(_TextH); }
            set { _TextH = transformToLCDText(value); }
        }

        public string TextI
        {
            get { return transformToLCDText(_TextI); }
            set { _TextI = transformToLCDText(value); }
        }

        public string TextJ
        {
            get { return transformToLCDText(_TextJ); }
            set { _TextJ = transformToLCDText(value); }
        }

        public string TextK
        {
            get { return transformToLCDText(_TextK); }
            set { _TextK = transformToLCDText(value); }
        }

        public string TextN
        {
            get { return transformToLCDText(_TextN); }
            set { _TextN = transformToLCDText(value); }
        }

        public string TextP
        {
            get { return transformToLCDText(_TextP); }
            set { _TextP = transformToLCDText(value); }
        }

        public string TextQ
        {
            get { return transformToLCDText(_TextQ); }
            set { _TextQ = transformToLCDText(value); }
        }

        public string TextR
        {
            get { return transformToLCDText(_TextR); }
            set { _TextR = transformToLCDText(value); }
        }

        public string TextS
        {
            get { return transformToLCDText(_TextS); }
            set { _TextS = transformToLCDText(value); }
        }

        public string TextT
        {
            get { return transformToLCDText(_TextT); }
            set { _TextT = transformToLCDText(value); }
        }

        /// <summary>
        /// Order matters: trimming before the cut keeps leading blanks from using up the 16 places,
        /// e.g. "  Hello World 1234567" becomes "Hello World 1234".
        /// </summary>
        private string transformToLCDText(string text) {
            if (text == null) {
                text = "";
            }

            text = text.Trim();
            if (text.Length > 16) {
                text = text.Substring(0, 16);
            }

            // Each of the 16 characters becomes one byte in code page 1252; characters that page
            // lacks are replaced by its fallback during the conversion.
            byte[] srcArray = Encoding.Unicode.GetBytes(text);

            byte[] dstArray = Encoding.Convert(
                Encoding.Unicode,
                Encoding.GetEncoding(1252),
                srcArray
            );

            // Read back through the same code page, so the text is the same when it is set again,
            // and '€' stays '€' (0x80 when it is written to the logger or the dictionary file).
            return Encoding.GetEncoding(1252).GetString(dstArray);
        }
        /// <summary>
        /// Hold text that has already been normalized by the setter.
        /// </summary>
        private string _TextA;
        private string _TextB;
        private string _TextC;
        private string _TextD;
        private string _TextE;
        private string _TextF;
        private string _TextG;
        private string _TextH;
        private string _TextI;
        private string _TextJ;
        private string _TextK;
        private string _TextN;
        private string _TextP;
        private string _TextQ;
        private string _TextR;
        private string _TextS;
        private string _TextT;
    }
}
