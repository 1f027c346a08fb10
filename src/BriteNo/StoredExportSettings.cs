/*
 * Holds the choices for one export and round-trips them through XmlSerializer. The column
 * separator is written as hex digits under the element ColSeparator, and the encoding is written
 * as its code page number under TextEncoding. The properties marked XmlIgnore are the in-memory
 * view of those same fields, so both views always agree. Equals compares every stored field, and
 * the copy constructor duplicates them.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace BriteNo
{
    public class StoredExportSettings
    {
        private ExportType _ExportType;
        private bool _ExportValuesAsText;
        private String _ColSeparator;
        private int _TextEncodingCodepage;
        private String _FileName;
        private bool _OpenFileAfterExport;

        /// <summary>
        /// Defaults: plain text export, tab-separated, ASCII code page, file "export.txt", and the
        /// file opened after export.
        /// </summary>
        public StoredExportSettings()
        {
            _ExportType = ExportType.Text;
            _ExportValuesAsText = false;
            _ColSeparator = new String('\t', 1);
            _TextEncodingCodepage = Encoding.ASCII.CodePage;
            _FileName = "export.txt";
            _OpenFileAfterExport = true;
        }

        /// <summary>
        /// this() runs first and then every field is overwritten. The strings are shared, which is
        /// harmless because strings are immutable.
        /// </summary>
        public StoredExportSettings(StoredExportSettings other)
            : this()
        {
            _ExportType = other._ExportType;
            _ExportValuesAsText = other._ExportValuesAsText;
            _ColSeparator = other._ColSeparator;
            _TextEncodingCodepage = other._TextEncodingCodepage;
            _FileName = other._FileName;
            _OpenFileAfterExport = other._OpenFileAfterExport;
        }

        public ExportType ExportType
        {
            get { return _ExportType; }
            set { _ExportType = value; }
        }

        public bool ExportValuesAsText
        {
            get { return _ExportValuesAsText; }
            set { _ExportValuesAsText = value; }
        }

        [XmlIgnore]
        public String ColSeparator
        {
            get { return _ColSeparator; }
            set { _ColSeparator = value; }
        }

        /// <summary>
        /// Serialized form of the separator: a tab is written as "0009", so whitespace separators
        /// survive XML whitespace handling.
        /// </summary>
        [XmlElement("ColSeparator")]
        public String ColSeparatorHex
        {
            get { return getStrAsHex(ColSeparator); }
            set { ColSeparator = parseStrFromHex(value); }
        }

        [XmlElement("TextEncoding")]
        public int TextEncodingCodepage 
        {
            get { return _TextEncodingCodepage; }
            set { _TextEncodingCodepage = value; }
        }

        /// <summary>
        /// The getter builds the Encoding from the code page on every read. A code page that
        /// GetEncoding does not recognise makes the read throw.
        /// </summary>
        [XmlIgnore]
        public Encoding TextEncoding
        {
            get { return System.Text.Encoding.GetEncoding(TextEncodingCodepage); }
            set { _TextEncodingCodepage = value.CodePage; }
        }

        public String FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }

        public bool OpenFileAfterExport
        {
            get { return _OpenFileAfterExport; }
            set { _OpenFileAfterExport = value; }
        }

        public override String ToString()
        {
            return FileName;
        }

        /// <summary>
        /// Null or any other type gives false. Strings are compared with ==, which is ordinal and
        /// case-sensitive.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is StoredExportSettings))
                return false;

            return _ColSeparator == ((StoredExportSettings)obj)._ColSeparator &&
                   _ExportType == ((StoredExportSettings)obj)._ExportType &&
                   _ExportValuesAsText == ((StoredExportSettings)obj)._ExportValuesAsText &&
                   _FileName == ((StoredExportSettings)obj)._FileName &&
                   _TextEncodingCodepage == ((StoredExportSettings)obj)._TextEncodingCodepage && 
                   _OpenFileAfterExport == ((StoredExportSettings)obj)._OpenFileAfterExport;
        }

        /// <summary>
        /// Each UTF-16 unit becomes four uppercase hex digits, so "\t;" becomes "0009003B". Null
        /// becomes an empty string.
        /// </summary>
        private String getStrAsHex(String str)
        {
            if (str == null)
                return "";

            String result = "";
            foreach (char ch in str)
                result += ((ushort)ch).ToString("X4");
            return result;
        }

        /// <summary>
        /// The input is read in four-digit chunks, and a shorter final chunk is parsed on its own,
        /// so "00093" yields a tab followed by char 3. A chunk that is not valid hex makes the
        /// whole result a single tab, the default separator. Null or empty input yields an empty
        /// separator.
        /// </summary>
        private String parseStrFromHex(String hex)
        {
            try
            {
                String result = "";
                if (hex == null)
                    hex = "";
                for (int i = 0; i < hex.Length; i += 4)
                {
                    String s = hex.Substring(i);
                    if (s.Length > 4)
                        s = s.Substring(0, 4);
                    result += (char)ushort.Parse(s, System.Globalization.NumberStyles.AllowHexSpecifier);
                }
                return result;
            }
            catch
            {
                return "\t";
            }
        }

    }
}
