// Stand-in for the missing SelmeVia.FormStorage: written from this program's calls; keeps form bounds with ConfigurationXml.
using System;
using System.IO;
using System.Windows.Forms;

namespace SelmeVia
{
    public static class FormStorage
    {
        // One file in the user's folder, one element per form class, beside the grid layouts of GridStorage.
        private static string FileName
        {
            get { return Path.Combine(ApplicationInfo.UsersDataPath, "FormPlacement.xml"); }
        }

        // false when nothing is stored for this form (or the file can't be read), so callers choose their own placement.
        public static bool RestoreFormPlacement(Form aForm)
        {
            try
            {
                ConfigurationXml config = new ConfigurationXml(FileName);
                if (!File.Exists(FileName) || config.GetElement("/" + aForm.GetType().Name, false) == null)
                {
                    return false;
                }
                config.LoadWindowForm(aForm, aForm.GetType().Name);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static void SaveFormPlacement(Form aForm)
        {
            // A failed save is ignored, as in GridStorage.
            try
            {
                Directory.CreateDirectory(ApplicationInfo.UsersDataPath);
                new ConfigurationXml(FileName).SaveWindowForm(aForm, aForm.GetType().Name);
            }
            catch
            {
            }
        }
    }
}
