// Stand-in for the missing DialogVOFLabels: written from this program's calls (FormVOFChart), after the pattern of DialogLabels; built on the DevExpress stand-in.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriteNo.EvaluationNew
{
    public class DialogVOFLabels : XtraForm
    {
        /// <summary>
        /// Each label text comes with a flag telling whether it is automatic; the comment has no
        /// flag.
        /// </summary>
        public class Values
        {
            public string Title;
            public bool AutomaticTitle;
            public string Subtitle;
            public bool AutomaticSubtitle;
            public string XLabel;
            public bool AutomaticXLabel;
            public string XLabelLeft;
            public bool AutomaticXLabelLeft;
            public string XLabelRight;
            public bool AutomaticXLabelRight;
            public string YLabel;
            public bool AutomaticYLabel;
            public string Comment;
        }

        // Order of the text boxes: title, subtitle, x axis label, left and right label under the
        // x axis, y axis label, comment. The comment has no automatic flag.
        private const int count = 7;
        private TextEdit[] edits = new TextEdit[count];
        private bool[] changed = new bool[count];

        public DialogVOFLabels()
        {
            string[] captions = { "Title", "Subtitle", "X axis label", "Label left", "Label right", "Y axis label", "Comment" };
            for (int i = 0; i < count; i++)
            {
                LabelControl label = new LabelControl();
                label.Text = captions[i];
                label.SetBounds(12, 15 + 28 * i, 110, 20);
                TextEdit edit = new TextEdit();
                edit.SetBounds(128, 12 + 28 * i, 300, 20);
                // Each handler needs its own index. The loop variable is shared by all iterations
                // and would be 7 when an edit fires, outside the arrays.
                int index = i;
                edit.EditValueChanged += delegate (object sender, EventArgs e) { changed[index] = true; };
                edits[i] = edit;
                Controls.Add(label);
                Controls.Add(edit);
            }
            SimpleButton buttonOK = new SimpleButton();
            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            // The buttons sit below the seven rows at y 216; the client height of 253 leaves 12
            // below them.
            buttonOK.SetBounds(272, 20 + 28 * count, 75, 25);
            SimpleButton buttonCancel = new SimpleButton();
            buttonCancel.Text = "Cancel";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.SetBounds(353, 20 + 28 * count, 75, 25);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(440, 57 + 28 * count);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Labels";
        }

        public static bool Execute(Values aValues)
        {
            using (DialogVOFLabels dialog = new DialogVOFLabels())
            {
                // The boxes are filled before showing, which resets the changed flags.
                dialog.fillControls(aValues);
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                // Cancel leaves aValues untouched.
                dialog.applyChanges(aValues);
                return true;
            }
        }

        private void fillControls(Values aValues)
        {
            string[] texts = { aValues.Title, aValues.Subtitle, aValues.XLabel, aValues.XLabelLeft, aValues.XLabelRight, aValues.YLabel, aValues.Comment };
            for (int i = 0; i < count; i++)
            {
                edits[i].Text = texts[i];
                // Filling the boxes raised EditValueChanged; only the user's edits count.
                changed[i] = false;
            }
        }

        // An edited label that is left empty goes back to automatic text; an edited one with text
        // is fixed; an unedited one keeps its flag.
        private void applyChanges(Values aValues)
        {
            // The text is always taken over, even where the flag stays automatic.
            aValues.Title = edits[0].Text;
            aValues.AutomaticTitle = automatic(0, aValues.AutomaticTitle);
            aValues.Subtitle = edits[1].Text;
            aValues.AutomaticSubtitle = automatic(1, aValues.AutomaticSubtitle);
            aValues.XLabel = edits[2].Text;
            aValues.AutomaticXLabel = automatic(2, aValues.AutomaticXLabel);
            aValues.XLabelLeft = edits[3].Text;
            aValues.AutomaticXLabelLeft = automatic(3, aValues.AutomaticXLabelLeft);
            aValues.XLabelRight = edits[4].Text;
            aValues.AutomaticXLabelRight = automatic(4, aValues.AutomaticXLabelRight);
            aValues.YLabel = edits[5].Text;
            aValues.AutomaticYLabel = automatic(5, aValues.AutomaticYLabel);
            aValues.Comment = edits[6].Text;
        }

        private bool automatic(int aIndex, bool aOld)
        {
            // A title typed and then cleared becomes automatic, while a typed "X" fixes it. Typing
            // and then restoring the same text still counts as an edit.
            return changed[aIndex] ? edits[aIndex].Text == "" : aOld;
        }
    }
}
