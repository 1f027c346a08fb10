/*
 * Holds a fixed set of LCD texts for a logger, each able to give a translation for a one-letter
 * language code, and keeps them in an XML file in the configuration folder. Load deserializes that
 * file or falls back to defaults, and Store writes the current set back to the same path with the
 * same encoding. Both reading and writing the LCDText property pass through checkAllTranslations,
 * so callers and the serializer always see exactly TEXT_COUNT entries. Static helpers convert
 * between numeric language codes, one-letter LCD codes, their list positions and localized display
 * names.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Xml;

namespace BriteNo
{
    public class LoggerLCDDictionary
    {
        /// <summary>
        /// Number of text entries the dictionary always exposes, with indices 0 to 44.
        /// </summary>
        public const ushort TEXT_COUNT = 45;

        #region Properties
        /// <summary>
        /// Can be null when deserialized XML has no LCDText elements; the getter still returns a
        /// full default set in that case.
        /// </summary>
        private LoggerLCDText[] _LCDText;
		/// <summary>
		/// A collection of all the translations
		/// </summary>
		[XmlElement("LCDText")]
		public LoggerLCDText[] LCDText
		{
			get
			{
				// Rebuilds the array on each read. Array.Sort inside checkAllTranslations reorders
				// this field in place, but the objects returned are the stored ones, not copies.
				return checkAllTranslations(_LCDText);
			}
			set
			{
				_LCDText = checkAllTranslations(value);
			}
		} 
        #endregion


		#region Functions

        /// <summary>
        /// Returns one string per index, in index order, for the given language letter.
        /// </summary>
        public string[] GetTranslatedTexts(char language)
        {
            List<String> TheList = new List<string>();

            for (ushort i = 0; i < TEXT_COUNT; i++)
            {
                // Position i holds the entry that the binary search matched to new
                // LoggerLCDText(i). Each read of LCDText rebuilds the full array, so the index is
                // always in range.
                TheList.Add(LCDText[i].GetTranslatedText(language));
            }

            return TheList.ToArray();
        }

        public static LoggerLCDDictionary Load()
        {
            // The serializer assigns the LCDText elements through the property setter, so loaded
            // data is normalized to TEXT_COUNT entries.
            XmlSerializer xmlSer = new XmlSerializer(typeof(LoggerLCDDictionary));
            LoggerLCDDictionary theLCDDictionary;
            string LCDDictionaryFile;

            LCDDictionaryFile = Path.Combine(ApplicationDefs.ConfigurationPath, "LoggerLCDDictionary.xml");
            if (File.Exists(LCDDictionaryFile))
            {
                // Reads with code page 1252, the same encoding Store writes with.
                using (StreamReader XmlReader = new StreamReader(LCDDictionaryFile, Encoding.GetEncoding(1252)))
                {
                    theLCDDictionary = (LoggerLCDDictionary)xmlSer.Deserialize(XmlReader);
                }
            }
            else
            {
                // A missing file gives a dictionary of default texts for all indices, held by the
                // dictionary itself, so edits made to them are stored.
                theLCDDictionary = new LoggerLCDDictionary();
                theLCDDictionary.LCDText = null;
            }

            return theLCDDictionary;
        }


        public void Store()
        {
            // Serialize reads the LCDText getter, so the file always receives a complete set of
            // TEXT_COUNT entries, defaults included.
            XmlSerializer xmlSer = new XmlSerializer(typeof(LoggerLCDDictionary));
            string LCDDictionaryFile;

            LCDDictionaryFile = Path.Combine(ApplicationDefs.ConfigurationPath, "LoggerLCDDictionary.xml");
            // Passing false overwrites any existing file instead of appending to it.
            using (StreamWriter XmlWriter = new StreamWriter(LCDDictionaryFile, false, Encoding.GetEncoding(1252)))
            {
                xmlSer.Serialize(XmlWriter, this);
            }
        }

        /// <summary>
        /// Maps a numeric language code to its LCD letter, for example 7 to 'D'. Any unlisted code,
        /// such as 99, gives '\0', which GetLCDLanguageName shows as the default language.
        /// </summary>
        public static char GetLCDLanguageFromCDLWinLanguage(int cdlWinLanguage)
        {
            switch (cdlWinLanguage)
            { 
                case 6:
                    return 'A'; // Danish
                case 24:
                    return 'B'; // Romanian
                case 36:
                    return 'C'; // Slovenian
                case 7:
                    return 'D'; // German
                case 9:
                    return 'E'; // English
                case 12:
                    return 'F'; // French
                case 26:
                    return 'G'; // Bosnian
                case 14:
                    return 'H'; // Hungarian
                case 16:
                    return 'I'; // Italian
                case 33:
                    return 'J'; // Indonesian
                case 17:
                    return 'K'; // Japanese
                case 20:
                    return 'N'; // Norwegian
                case 22:
                    return 'P'; // Portuguese
                case 21:
                    return 'Q'; // Polish
                case 25:
                    return 'R'; // Russian
                case 10:
                    return 'S'; // Spanish
                case 5:
                    return 'T'; // Czech
                default:
                    return '\0';
            }
        }

        public static byte GetLCDByteLanguageFromCDLWinLanguage(int cdlWinLanguage)
        {
            // Every letter returned is ASCII, so the cast keeps its value: 'E' becomes 69, and
            // '\0' becomes 0.
            return (byte)GetLCDLanguageFromCDLWinLanguage(cdlWinLanguage);
        }

		public static string GetLCDLanguageName(char lcdLanguage)
		{
			switch (lcdLanguage)
			{
				case '\0':
					return Properties.Resources.LoggerLangDefault;
				case 'A':
					return Properties.Resources.LoggerLangDanish;
				case 'B':
					return Properties.Resources.LoggerLangRomanian;
				case 'C':
					return Properties.Resources.LoggerLangSlovenian;
				case 'D':
					return Properties.Resources.LoggerLangGerman;
				case 'E':
					return Properties.Resources.LoggerLangEnglish;
				case 'F':
					return Properties.Resources.LoggerLangFrench;
				case 'G':
					return Properties.Resources.LoggerLangBosnian;
				case 'H':
					return Properties.Resources.LoggerLangHungarian;
				case 'I':
					return Properties.Resources.LoggerLangItalian;
				case 'J':
					return Properties.Resources.LoggerLangIndonesian;
				case 'K':
					return Properties.Resources.LoggerLangJapanese;
				case 'N':
					return Properties.Resources.LoggerLangNorwegian;
				case 'P':
					return Properties.Resources.LoggerLangPortuguese;
				case 'Q':
					return Properties.Resources.LoggerLangPolish;
				case 'R':
					return Properties.Resources.LoggerLangRussian;
				case 'S':
					return Properties.Resources.LoggerLangSpanish;
				case 'T':
					return Properties.Resources.LoggerLangCzech;
				case 'X':
					return Properties.Resources.LoggerLangGermanRENTADEX;
				case 'Y':
					return Properties.Resources.LoggerLangGermanZALBEVEX;
				case 'Z':
					return Properties.Resources.LoggerLangEnglishRENTADEX;
				case '\u00FF':
					return Properties.Resources.LoggerLangReset;
				default:
					return Properties.Resources.LoggerLangNotSupported;
			}
		}

		/// <summary>
		/// The reverse of GetLCDLanguageName for the letters A to T and X to Z, using a
		/// case-sensitive exact comparison against the resource strings. The default and reset
		/// names have no reverse mapping.
		/// </summary>
		public static char GetLCDLanguageFromName(string aLanguageName)
		{
			if (aLanguageName == Properties.Resources.LoggerLangDanish)
			{
				return 'A';
			}
			else if (aLanguageName == Properties.Resources.LoggerLangRomanian)
			{
				return 'B';
			}
			else if (aLanguageName == Properties.Resources.LoggerLangSlovenian)
			{
				return 'C';
			}
			else if (aLanguageName == Properties.Resources.LoggerLangGerman)
			{
				return 'D';
			}
			else if (aLanguageName == Properties.Resources.LoggerLangEnglish)
			{
				return 'E';
			}
			else if (aLanguageName == Properties.Resources.LoggerLangFrench)
			{
				return 'F';
			}
			else if (aLanguageName == Properties.Resources.LoggerLangBosnian)
			{
				return 'G';
			}
			else if (aLanguageName == Properties.Resources.LoggerLangHungarian)
			{
				return 'H';
			}
			else if (aLanguageName == Properties.Resources.LoggerLangItalian)
			{
				return 'I';
			}
			else if (aLanguageName == Properties.Resources.LoggerLangIndonesian)
			{
				return 'J';
			}
			else if (aLanguageName == Properties.Resources.LoggerLangJapanese)
			{
				return 'K';
			}
			else if (aLanguageName == Properties.Resources.LoggerLangNorwegian)
			{
				return 'N';
			}
			else if (aLanguageName == Properties.Resources.LoggerLangPortuguese)
			{
				return 'P';
			}
			else if (aLanguageName == Properties.Resources.LoggerLangPolish)
			{
				return 'Q';
			}
			else if (aLanguageName == Properties.Resources.LoggerLangRussian)
			{
				return 'R';
			}
			else if (aLanguageName == Properties.Resources.LoggerLangSpanish)
			{
				return 'S';
			}
			else if (aLanguageName == Properties.Resources.LoggerLangCzech)
			{
				return 'T';
			}
			else if (aLanguageName == Properties.Resources.LoggerLangGermanRENTADEX)
			{
				return 'X';
			}
			else if (aLanguageName == Properties.Resources.LoggerLangGermanZALBEVEX)
			{
				return 'Y';
			}
			else if (aLanguageName == Properties.Resources.LoggerLangEnglishRENTADEX)
			{
				return 'Z';
			}

			return '\uFFFF';
		}

		/// <summary>
		/// Linear search in which the array order defines the index: 'A' gives 0 and 'N' gives 11,
		/// while 'X' or '\0' give -1.
		/// </summary>
		public static int GetLCDLanguageIndex(char lcdLanguage)
		{
			for (int i = 0; i < LoggerLCDLanguages.Length; i++)
			{
				if (lcdLanguage == LoggerLCDLanguages[i])
					return i;
			}

			return -1;
		}

		/// <summary>
		/// True only for the 17 letters in LoggerLCDLanguages.
		/// </summary>
		public static bool IsValidLCDLanguage(char lcdLanguage)
		{
			return (GetLCDLanguageIndex(lcdLanguage) != -1);
		}

		/// <summary>
		/// Turns any input, including null or a partial array, into exactly TEXT_COUNT entries
		/// ordered by index. Entries matching no index from 0 to 44 are dropped.
		/// </summary>
		private LoggerLCDText[] checkAllTranslations(LoggerLCDText[] texts)
		{
			if (texts == null)
				texts = new LoggerLCDText[0];

			// Sorts the passed array in place, so a caller's array given to the setter is
			// reordered. BinarySearch below needs this sorted order, using the same comparison.
			Array.Sort<LoggerLCDText>(texts);


			List<LoggerLCDText> TheList = new List<LoggerLCDText>();
			//Set some default values
			for (ushort i = 0; i < TEXT_COUNT; i++)
			{
				LoggerLCDText defaultValue;
				int arrayPos;

				defaultValue = new LoggerLCDText(i);
				// A negative result means no stored entry matches index i. If duplicates match,
				// BinarySearch may return any one of them.
				arrayPos = Array.BinarySearch<LoggerLCDText>(texts, defaultValue);
				if (arrayPos < 0)
				{
					// A fresh default entry fills the gap, so every index is present in the
					// result.
					TheList.Add(defaultValue);
				}
				else
				{
					TheList.Add(texts[arrayPos]);
				}

			}
            return TheList.ToArray();
		}

        /// <summary>
        /// Valid LCD language letters. A letter's position here is the value returned by
        /// GetLCDLanguageIndex.
        /// </summary>
        public static char[] LoggerLCDLanguages = { 
                                              'A', 
                                              'B', 
                                              'C', 
                                              'D', 
                                              'E', 
                                              'F', 
                                              'G', 
                                              'H', 
                                              'I', 
                                              'J', 
                                              'K', 
                                              'N', 
                                              'P', 
                                              'Q', 
                                              'R', 
                                              'S', 
                                              'T'
                                          };
		#endregion

	}
}
