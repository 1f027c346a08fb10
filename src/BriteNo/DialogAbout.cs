using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriteNo.Properties;
using SelmeVia;

namespace BriteNo
{
    // The program's version and licence: mode, status, owner and hardware IDs. In registration
    // mode a licence file the user picks is handed to the licence code, which alone decides.
    public class DialogAbout : XtraForm
    {
        private readonly LabelControl _License = new LabelControl();

        private DialogAbout(bool aRegistrationMode)
        {
            UIUtils.SetupDialog(this);

            LabelControl title = new LabelControl();
            // The version shown is Application.ProductVersion.
            title.Text = ApplicationInfo.ApplicationName + "  " + Resources.Version + " " + Application.ProductVersion;
            title.Font = new Font(title.Font, FontStyle.Bold);
            title.AutoSize = true;
            _License.AutoSize = true;
            ShowLicense();

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.AutoSize = true;
            buttons.Padding = new Padding(0, 10, 0, 0);
            if (aRegistrationMode)
            {
                SimpleButton register = new SimpleButton();
                register.Text = "Licence file...";
                register.Size = new Size(110, 26);
                register.Click += delegate { Register(); };
                buttons.Controls.Add(register);
            }
            SimpleButton close = new SimpleButton();
            close.Text = "OK";
            close.Size = new Size(90, 26);
            close.DialogResult = DialogResult.OK;
            buttons.Controls.Add(close);
            AcceptButton = close;
            // OK is both accept and cancel button, so Enter and Esc both close the dialog.
            CancelButton = close;

            FlowLayoutPanel root = new FlowLayoutPanel();
            root.AutoSize = true;
            root.FlowDirection = FlowDirection.TopDown;
            root.Controls.Add(title);
            root.Controls.Add(_License);
            root.Controls.Add(buttons);
            Controls.Add(root);
        }

        private void ShowLicense()
        {
            string text = LicenseInfo.CurrentLicenseMode + ": " + LicenseInfo.LicenseModeStatusMessage(LicenseInfo.CurrentLicenseMode);
            // Owner, serial number and licence hardware ID are shown only for a registered
            // licence; otherwise the trial start, if there is a trial.
            if (LicenseInfo.CurrentLicenseMode == LicenseMode.Registered)
            {
                text += "\r\n" + Resources.LicenseOwner + ": " + LicenseInfo.LicenseOwner
                    + "\r\n" + Resources.SerialNumber + ": " + LicenseInfo.SerialNumber
                    + "\r\n" + Resources.LicenseHardwareId + ": " + LicenseInfo.HardwareID;
            }
            else if (LicenseInfo.Trial != null)
            {
                text += "\r\n" + Resources.TrialStartDT + " " + LicenseInfo.Trial.TrialStartDate;
            }
            // This PC's hardware ID is always shown, so it can be compared with the licence's.
            _License.Text = text + "\r\n" + Resources.ThisPCHwId + ": " + LicenseInfo.HardwareIDCurrentPC;
        }

        // A file that the licence code accepts for this PC becomes the program's licence file.
        private void Register()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = LicenseInfo.coLicenseFileName + "|*.srlf|" + Resources.AnyFile + " (*.*)|*.*";
                // Cancelling the file dialog changes nothing.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                LicenseMode mode = LicenseInfo.loadLicenseFile(new HwidLicenseInfoBriteNo(), dialog.FileName, false);
                // The licence code has shown why a file is refused.
                if (mode != LicenseMode.Registered)
                    return;
                // Does nothing when the folder exists, but the copy below fails without it.
                Directory.CreateDirectory(ApplicationInfo.CommonDataPath);
                // Overwrite is true, so an earlier licence file is replaced.
                File.Copy(dialog.FileName, Path.Combine(ApplicationInfo.CommonDataPath, LicenseInfo.coLicenseFileName), true);
                // Reloaded before ShowLicense, so the label shows the new licence and not the old
                // one.
                LicenseInfo.Load();
                ShowLicense();
            }
        }

        public static void Execute(Form aOwner, bool aRegistrationMode)
        {
            using (DialogAbout dialog = new DialogAbout(aRegistrationMode))
            {
                dialog.ShowDialog(aOwner);
            }
        }
    }
}
