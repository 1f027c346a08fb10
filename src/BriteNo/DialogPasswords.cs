using System;

namespace BriteNo
{
    /// <summary>
    /// manage window to change password
    /// </summary>
    public partial class DialogPasswords : DevExpress.XtraEditors.XtraForm
    {
        #region members

        private string _PasswordDownloadOld;
        private string _PasswordProgrammingOld;

        #endregion

        #region properties

        /// <summary>
        /// Set: stores the current download password to check the old one against.
        /// Get: returns the new download password entered by the user.
        /// </summary>
        private string PasswordDownload
        {
            set { _PasswordDownloadOld = value; }
            get { return textEditDownloadNew.Text.Trim(); }
        }

        /// <summary>
        /// Set: stores the current programming password to check the old one against.
        /// Get: returns the new programming password entered by the user.
        /// </summary>
        private string PasswordProgramming
        {
            set { _PasswordProgrammingOld = value; }
            get { return textEditProgrammingNew.Text.Trim(); }
        }

        #endregion

        #region methods

        /// <summary>
        /// Constructor
        /// </summary>
        public DialogPasswords()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// this static function open the dialog to change the password
        /// </summary>
        /// <param name="aOwner">the form parent</param>
        /// <returns>true if the dialog was closed with OK and the passwords were updated</returns>
        public static bool Execute(System.Windows.Forms.Form aOwner, ref string aPasswordDownload, ref string aPasswordProgramming)
        {
            using (DialogPasswords lDialog = new DialogPasswords())
            {
                // Both values must be non-null: CompareTo against null never returns 0, so the
                // old-password check in the OK handler could never pass.
                lDialog.PasswordDownload = aPasswordDownload;
                lDialog.PasswordProgramming = aPasswordProgramming;

                // execute and if ok, save the passwords
                if (lDialog.ShowDialog(aOwner) == System.Windows.Forms.DialogResult.OK)
                {
                    // These getters read the new-password text boxes, so they must run inside the
                    // using block, before the dialog is disposed.
                    aPasswordDownload = lDialog.PasswordDownload;
                    aPasswordProgramming = lDialog.PasswordProgramming;
                    return true;
                }
                // On Cancel or when the window is closed, the ref arguments keep the caller's
                // values.
                return false;
            }
        }

        /// <summary>
        /// this event is called when the button OK is pressed, and check if the enteried passwords are
        /// correct before ending the dialog with OK
        /// </summary>
        /// <param name="sender">component sending event</param>
        /// <param name="e">event</param>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // A null message means every check passed. Only the first failing check is reported,
            // download before programming.
            string lMessage = null;
            System.Windows.Forms.Control lControlToFocus = null;

            // check if old password are good (different text means not good)
            if (textEditDownloadOld.Text.Trim().CompareTo(this._PasswordDownloadOld) != 0)
            {
                lMessage = Properties.Resources.OldDownloadPasswordInvalid;
                lControlToFocus = this.textEditDownloadOld;
            }

            // check if new passwords are equals (different text means not good)
            else if (textEditDownloadNew.Text.Trim().CompareTo(textEditDownloadConfirm.Text.Trim()) != 0)
            {
                lMessage = Properties.Resources.DownloadPasswordDiscordance;
                // Focus goes to the new field, not the confirmation, so the user retypes the pair
                // from the start.
                lControlToFocus = this.textEditDownloadNew;
            }

            // check if old password are good (different text means not good)
            else if (textEditProgrammingOld.Text.Trim().CompareTo(this._PasswordProgrammingOld) != 0)
            {
                lMessage = Properties.Resources.OldProgrammingPasswordInvalid;
                lControlToFocus = this.textEditProgrammingOld;
            }
            else if (textEditProgrammingNew.Text.Trim().CompareTo(textEditProgrammingConfirm.Text.Trim()) != 0)
            {
                lMessage = Properties.Resources.ProgrammingPasswordDiscordance;
                lControlToFocus = this.textEditProgrammingNew;
            }
            // if error occured, focus help, and do not pass by
            if (lMessage != null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, lMessage, Properties.Resources.Error,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                // Every branch that sets a message also sets a control, so this is not null here.
                lControlToFocus.Focus();
            }
            // here good passwords
            else
            {
                // The OK button has no DialogResult of its own, so the dialog closes only here,
                // after all checks pass.
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        #endregion
    }
}
