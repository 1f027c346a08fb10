/*
 * Shows a modal dialog with the logger's current LCD language in a read-only field and lets the
 * user pick another from a sorted list of LoggerLCDDictionary names. Execute sets both fields
 * before showing the dialog. On OK it converts the chosen name back to a language character;
 * otherwise it returns '\0'.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace BriteNo
{
    public partial class DialogLCDLanguageSelect : DevExpress.XtraEditors.XtraForm
    {
        public static char Execute(Form aParent, char aLCDLanguage, char aCDLWinlanguage)
        {
            DialogLCDLanguageSelect _Dialog = new DialogLCDLanguageSelect();
            _Dialog.CurrentLanguage = aLCDLanguage;
            _Dialog.SelectedLanguage = aCDLWinlanguage;
            if (_Dialog.ShowDialog(aParent) == DialogResult.OK)
            {
                return _Dialog.SelectedLanguage;                
            }
            return '\0';
        }

        #region Construktor
        public DialogLCDLanguageSelect()
        {
            InitializeComponent();

            // The list holds display names, not characters, so SelectedLanguage must map between
            // the two in both directions.
            foreach (char _language in LoggerLCDDictionary.LoggerLCDLanguages)
            {
                this.comboBoxEditSelectedLanguage.Properties.Items.Add(LoggerLCDDictionary.GetLCDLanguageName(_language));
            }
        }                
        #endregion

        char CurrentLanguage
        {
            set
            {
                this.textEditCurrentLanguage.Text = LoggerLCDDictionary.GetLCDLanguageName(value);
            }
        }

        char SelectedLanguage
        {
            get
            {
                return LoggerLCDDictionary.GetLCDLanguageFromName(this.comboBoxEditSelectedLanguage.SelectedItem.ToString());
            }
            set
            {
                string _name = LoggerLCDDictionary.GetLCDLanguageName(value);
                int _index = this.comboBoxEditSelectedLanguage.Properties.Items.IndexOf(_name);
                // A name that is not in the list falls back to the first entry of the sorted list.
                if (_index < 0)
                    _index = 0;
                this.comboBoxEditSelectedLanguage.SelectedIndex = _index;
            }
        }
    }
}
