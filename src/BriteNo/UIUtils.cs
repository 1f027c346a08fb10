/*
 * Shared Windows Forms helpers: a standard look for dialogs built in code, two tweaks that hide
 * parts of the print preview ribbon, and message boxes whose titles come from the localized
 * resources.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace BriteNo
{
    public class UIUtils
    {
        /// <summary>
        /// The look of the small dialogs built in code: a fixed frame titled with the program's
        /// name, centred on its owner and sized to its contents.
        /// </summary>
        public static void SetupDialog(Form aDialog)
        {
            aDialog.Text = SelmeVia.ApplicationInfo.ApplicationName;
            aDialog.FormBorderStyle = FormBorderStyle.FixedDialog;
            aDialog.StartPosition = FormStartPosition.CenterParent;
            aDialog.MinimizeBox = false;
            aDialog.MaximizeBox = false;
            aDialog.ShowInTaskbar = false;
            aDialog.AutoSize = true;
            aDialog.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            aDialog.Padding = new Padding(10);
        }

        public static void HidePreviewRibbonDocumentGroup(PrintPreviewRibbonFormEx aForm)
        {
            // Looks for the ribbon page named PrintPreview and hides its first group named
            // Document, then stops; if either name is absent nothing changes.
            foreach (RibbonPage page in aForm.RibbonControl.Pages)
            {
                if (page.Name == "PrintPreview")
                {
                    foreach (RibbonPageGroup group in page.Groups)
                        if (group.Name == "Document")
                        {
                            group.Visible = false;
                            return;
                        }
                }
            }
        }

        public static void HidePreviewRibbonParameterButton(PrintPreviewRibbonFormEx aForm)
        {
            // CommandVisibility.None hides the Parameters command in the preview's interface.
            aForm.PrintingSystem.SetCommandVisibility(PrintingSystemCommand.Parameters, CommandVisibility.None);
        }

        #region MsgBox
        /// <summary>
        /// Each box shows an OK or Yes/No button set and returns the DialogResult the user chose.
        /// The overloads with a parent make that window the owner of the box, and Hand shows the
        /// same icon as Error.
        /// </summary>
        public static DialogResult ErrorBox(string message) { return XtraMessageBox.Show(message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand); }
        public static DialogResult ErrorBox(string message, IWin32Window parent) { return XtraMessageBox.Show(parent, message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand); }
        public static DialogResult WarningBox(string message) { return XtraMessageBox.Show(message, Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        public static DialogResult WarningBox(string message, IWin32Window parent) { return XtraMessageBox.Show(parent, message, Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning); }

        public static DialogResult YesNoBox(string message, IWin32Window parent) { return XtraMessageBox.Show(parent, message, Properties.Resources.Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question); }
        #endregion
    }
}
