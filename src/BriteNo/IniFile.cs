// Stand-in for the missing BriteNo.IniFile: written from this program's calls (reads one value of an INI file).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BriteNo
{
    public class IniFile
    {
        private Dictionary<string, string> _Values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public IniFile(string aPath)
        {
            string section = "";
            foreach (string line in File.ReadAllLines(aPath, Encoding.Default))
            {
                string s = line.Trim();
                if (s.StartsWith("[") && s.EndsWith("]"))
                {
                    section = s.Substring(1, s.Length - 2).Trim();
                }
                else if (!s.StartsWith(";"))
                {
                    int i = s.IndexOf('=');
                    string key = i > 0 ? section + "\n" + s.Substring(0, i).Trim() : null;
                    // The first occurrence of a key wins, as with GetPrivateProfileString.
                    if (key != null && !_Values.ContainsKey(key))
                    {
                        _Values[key] = s.Substring(i + 1).Trim();
                    }
                }
            }
        }

        // null when the section or key is missing.
        public string this[string aSection, string aKey]
        {
            get
            {
                string value;
                return _Values.TryGetValue(aSection + "\n" + aKey, out value) ? value : null;
            }
        }
    }
}
