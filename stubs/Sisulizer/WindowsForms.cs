// Stand-in for Sisulizer (WindowsForms runtime): written from this program's calls; hands on to .NET cultures and Windows Forms.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Sisulizer.WindowsForms
{
    public static class Translator
    {
        public static void SetUILanguage(CultureInfo aCulture)
        {
            Thread.CurrentThread.CurrentUICulture = aCulture;
            CultureInfo.DefaultThreadCurrentUICulture = aCulture;
        }
    }

    public class SelectLanguage : Form
    {
        private readonly ListBox _List = new ListBox();
        private readonly List<CultureInfo> _Cultures = new List<CultureInfo>();

        public CultureInfo Language { get; private set; }

        public SelectLanguage(string aOriginalLanguage)
        {
            Text = "Language";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(300, 260);

            AddCulture(aOriginalLanguage);
            string dir = Path.GetDirectoryName(Application.ExecutablePath);
            string res = Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".resources.dll";
            foreach (string sub in Directory.GetDirectories(dir))
                if (File.Exists(Path.Combine(sub, res)))
                    AddCulture(Path.GetFileName(sub));
            _Cultures.Sort((a, b) => string.Compare(a.NativeName, b.NativeName, StringComparison.CurrentCultureIgnoreCase));

            CultureInfo current = Thread.CurrentThread.CurrentUICulture;
            foreach (CultureInfo c in _Cultures)
            {
                int i = _List.Items.Add(c.NativeName + " (" + c.Name + ")");
                if (c.Name == current.Name || (_List.SelectedIndex < 0 && c.TwoLetterISOLanguageName == current.TwoLetterISOLanguageName))
                    _List.SelectedIndex = i;
            }
            _List.SetBounds(8, 8, 284, 206);
            _List.DoubleClick += (s, e) => { if (_List.SelectedIndex >= 0) DialogResult = DialogResult.OK; };

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            ok.SetBounds(136, 224, 75, 25);
            cancel.SetBounds(217, 224, 75, 25);
            Controls.AddRange(new Control[] { _List, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void AddCulture(string aName)
        {
            try
            {
                CultureInfo c = CultureInfo.GetCultureInfo(aName);
                if (!_Cultures.Contains(c))
                    _Cultures.Add(c);
            }
            catch (CultureNotFoundException)
            {
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                if (_List.SelectedIndex < 0)
                    DialogResult = DialogResult.Cancel;
                else
                    Language = _Cultures[_List.SelectedIndex];
            }
            base.OnFormClosing(e);
        }
    }
}
