/*
 * Opens a help file in the UI language, falling back to English when it is missing. The path has
 * the form executablePath, then the two-letter language code, then subfolder, then fileName. An
 * existing file is handed to Process.Start. If the file is missing, a message is shown and the
 * English path is tried, and a second miss shows a final message. All user texts come from the
 * SelmeVia.HelpOpener resources.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.Diagnostics;
using System.Resources;
using System.Reflection;
using System.IO;
using DevExpress.XtraEditors;

namespace SelmeVia
{
    public static class HelpOpener
    {
        private static ResourceManager rm = new ResourceManager("SelmeVia.HelpOpener", Assembly.GetExecutingAssembly());
        private static string rsUnsupportedCurrentLanguage { get { return rm.GetString("UnsupportedCurrentLanguage"); } }
        private static string rsOpenDefaultLanguage { get { return rm.GetString("OpenDefaultLanguage"); } }
        private static string reUnsupportedLanguage { get { return rm.GetString("UnsupportedLanguage"); } }
        private static string rsEnglish { get { return rm.GetString("English"); } }
        private static string rsCzech { get { return rm.GetString("Czech"); } }
        private static string rsGerman { get { return rm.GetString("German"); } }
        private static string rsFrench { get { return rm.GetString("French"); } }
        private static string rsUnsupportedEnglish { get { return rm.GetString("UnsupportedEnglish"); } }

        public static void OpenFile(string fileName, string executablePath, string subfolder)
        {
            CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
            string fullPath = "";
            // For a de-DE culture the language part is "de", giving for example de, then
            // subfolder, then fileName.
            fullPath = Path.Combine(ci.TwoLetterISOLanguageName, subfolder, fileName);

            string path = Path.Combine(executablePath, fullPath);

            try
            {
                if (File.Exists(path))
                {
                    // Process.Start opens the file with the application the shell associates with
                    // it.
                    Process.Start(path);
                }
                else
                {
                    XtraMessageBox.Show(rsUnsupportedCurrentLanguage + " " + ci.DisplayName + ". " + rsOpenDefaultLanguage);

                    // Reassigning ci makes the second message name the English culture rather than
                    // the user's one.
                    ci = CultureInfo.GetCultureInfo("en");
                    fullPath = Path.Combine(ci.TwoLetterISOLanguageName, subfolder, fileName);
                    path = Path.Combine(executablePath, fullPath);

                    if (File.Exists(path))
                    {
                        Process.Start(path);
                    }
                    else
                    {
                        XtraMessageBox.Show(reUnsupportedLanguage + " " + ci.DisplayName + ". ");
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception is reported in a message box and not rethrown, including a failure
                // of Process.Start.
                XtraMessageBox.Show(e.Message);
            }
        }
    }
}
