using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriteNo.Properties;

namespace BriteNo
{
    // Shown when the stored data of the selected logger directory name another area, site or
    // logger in their header: delete the directory, rename it after the header, rename the
    // logger in the files after the directory, or open the data as they are.
    public class DialogAssureDirectoryConsent : XtraForm
    {
        private AssureDirectoryConsentResult _Result = AssureDirectoryConsentResult.None;

        private DialogAssureDirectoryConsent(string aArea, string aSite, string aLogger)
        {
            UIUtils.SetupDialog(this);

            // Each mismatch adds its own flag; OK remains only when all three match.
            LoggerDirectoryConcord concord = LoggerDirectoryConcord.OK;
            // Case-insensitive: names differing only in case count as matching.
            if (String.Compare(aArea, LoggerSelection.Area, true) != 0)
                concord |= LoggerDirectoryConcord.AreaDisent;
            if (String.Compare(aSite, LoggerSelection.Site, true) != 0)
                concord |= LoggerDirectoryConcord.SiteDisent;
            if (String.Compare(aLogger, LoggerSelection.Logger, true) != 0)
                concord |= LoggerDirectoryConcord.LoggerDisent;
            // The directory name comes from the current LoggerSelection, the header name from the
            // arguments.
            string directoryName = LoggerSelection.Area + "/" + LoggerSelection.Site + "/" + LoggerSelection.Logger;
            string headerName = aArea + "/" + aSite + "/" + aLogger;

            LabelControl label = new LabelControl();
            label.AutoSize = true;
            label.Text = LoggerDataStore.ToString(concord) + "\r\n" + Resources.Directory + ": " + directoryName
                + "\r\n" + Resources.Logger + ": " + headerName;

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.AutoSize = true;
            buttons.FlowDirection = FlowDirection.TopDown;
            buttons.Padding = new Padding(0, 10, 0, 0);
            AddButton(buttons, "Rename the directory to " + headerName, AssureDirectoryConsentResult.RenameDirectory);
            AddButton(buttons, "Rename the logger to " + directoryName, AssureDirectoryConsentResult.RenameLogger);
            AddButton(buttons, Resources.CaptionOpen, AssureDirectoryConsentResult.OpenLogger);
            AddButton(buttons, "Delete the directory", AssureDirectoryConsentResult.DeleteDirectory);
            // Esc clicks Cancel, which also gives None.
            CancelButton = AddButton(buttons, "Cancel", AssureDirectoryConsentResult.None);

            FlowLayoutPanel root = new FlowLayoutPanel();
            root.AutoSize = true;
            root.FlowDirection = FlowDirection.TopDown;
            root.Controls.Add(label);
            root.Controls.Add(buttons);
            Controls.Add(root);
        }

        private SimpleButton AddButton(FlowLayoutPanel aPanel, string aText, AssureDirectoryConsentResult aResult)
        {
            SimpleButton button = new SimpleButton();
            button.Text = aText;
            button.Size = new Size(360, 26);
            // The result is set before DialogResult, whose assignment closes the modal dialog.
            button.Click += delegate { _Result = aResult; DialogResult = DialogResult.OK; };
            aPanel.Controls.Add(button);
            return button;
        }

        // Closing the window gives None: nothing is done.
        public static AssureDirectoryConsentResult Execute(FrameLoggerListMain aOwner, string aArea, string aSite, string aLogger)
        {
            using (DialogAssureDirectoryConsent dialog = new DialogAssureDirectoryConsent(aArea, aSite, aLogger))
            {
                dialog.ShowDialog(aOwner);
                // Read after ShowDialog returns and before the dialog is disposed.
                return dialog._Result;
            }
        }
    }
}
