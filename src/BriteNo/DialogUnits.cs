using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriteNo.Properties;

namespace BriteNo
{
    // The list of units (the Units frame of the main window) in a dialog: add, edit and delete
    // go through FrameUnits, which edits with DialogUnitEdit and saves with UnitCollection.Save.
    public class DialogUnits : XtraForm
    {
        private FrameUnits _Frame;

        private DialogUnits()
        {
            Text = Resources.Units;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Size = new Size(700, 450);

            _Frame = new FrameUnits();
            _Frame.Dock = DockStyle.Fill;

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.AutoSize = true;
            buttons.Dock = DockStyle.Bottom;
            buttons.Padding = new Padding(5);
            AddButton(buttons, "Add").Click += delegate { _Frame.New(); };
            AddButton(buttons, "Edit").Click += delegate { _Frame.Open(null); };
            AddButton(buttons, "Delete").Click += delegate { _Frame.Delete(null); };
            SimpleButton close = AddButton(buttons, "Close");
            close.DialogResult = DialogResult.Cancel;
            CancelButton = close;

            Controls.Add(_Frame);
            Controls.Add(buttons);
        }

        private static SimpleButton AddButton(FlowLayoutPanel aPanel, string aText)
        {
            SimpleButton button = new SimpleButton();
            button.Text = aText;
            button.Size = new Size(90, 26);
            aPanel.Controls.Add(button);
            return button;
        }

        // True when a unit was added, changed or deleted.
        public static bool Execute(Form aOwner)
        {
            using (DialogUnits dialog = new DialogUnits())
            {
                dialog.ShowDialog(aOwner);
                return dialog._Frame.Changed;
            }
        }
    }
}
