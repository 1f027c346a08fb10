using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriteNo
{
    // Asks what to do with a file that already exists at the copy target.
    public class DialogCopyConflict : XtraForm
    {
        /// <summary>
        /// Starts as Cancel, so closing the window without a button gives Cancel.
        /// </summary>
        private CopyMode _Mode = CopyMode.Cancel;

        private DialogCopyConflict(string aFileName)
        {
            UIUtils.SetupDialog(this);

            LabelControl label = new LabelControl();
            label.Text = "The file already exists:\r\n" + aFileName;
            label.AutoSize = true;

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.AutoSize = true;
            // No wrapping keeps the five buttons in one row.
            buttons.WrapContents = false;
            buttons.Padding = new Padding(0, 10, 0, 0);
            AddButton(buttons, "Overwrite", CopyMode.Overwrite);
            AddButton(buttons, "Overwrite all", CopyMode.OverwriteAll);
            AddButton(buttons, "Skip", CopyMode.Skip);
            AddButton(buttons, "Skip all", CopyMode.SkipAll);
            CancelButton = AddButton(buttons, "Cancel", CopyMode.Cancel);

            FlowLayoutPanel root = new FlowLayoutPanel();
            root.AutoSize = true;
            root.FlowDirection = FlowDirection.TopDown;
            root.WrapContents = false;
            root.Controls.Add(label);
            root.Controls.Add(buttons);
            Controls.Add(root);
        }

        private SimpleButton AddButton(FlowLayoutPanel aPanel, string aText, CopyMode aMode)
        {
            SimpleButton button = new SimpleButton();
            button.Text = aText;
            button.Size = new Size(90, 26);
            // The mode is set before DialogResult, whose assignment closes the dialog.
            button.Click += delegate { _Mode = aMode; DialogResult = DialogResult.OK; };
            aPanel.Controls.Add(button);
            return button;
        }

        // Closing the window counts as Cancel.
        public static CopyMode Execute(FormBrowse aOwner, string aFileName)
        {
            using (DialogCopyConflict dialog = new DialogCopyConflict(aFileName))
            {
                dialog.ShowDialog(aOwner);
                // Read before the dialog is disposed.
                return dialog._Mode;
            }
        }
    }
}
