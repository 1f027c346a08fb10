/*
 * Shows a modal dialog for choosing an export format (PDF, HTML, RTF, XLS, XLSX or delimited
 * text), a folder, a file name and whether to open the result, then exports a DevExpress GridView
 * or LayoutControl. The static Execute overloads bind either a view, so OK writes the file at
 * once, or a StoredExportSettings object, so OK only fills in the settings. A prepareControls
 * overload fills the combo boxes and restores state; on OK, storeOptions turns the controls into
 * settings, and the static Export maps them onto DevExpress export calls.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using System.IO;
using System.Diagnostics;
using System.Text;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting;




namespace BriteNo
{
    public partial class DialogExportGridWysiwyg : XtraForm
    {
        /// <summary>
        /// Set only by the GridView overload of Execute. When it is null, the OK click falls back
        /// to layoutConrol.
        /// </summary>
        private GridView gridView;
        /// <summary>
        /// Set only by the LayoutControl overload of Execute. When both this and gridView are null,
        /// as in the settings overloads, OK stores the options but exports nothing.
        /// </summary>
        private LayoutControl layoutConrol;
        /// <summary>
        /// Settings object that the OK click fills in. The settings overloads pass in the caller's
        /// object, so the chosen options end up in it. If it is still null at OK, a new instance is
        /// created there.
        /// </summary>
        private StoredExportSettings exportSettings;

        public DialogExportGridWysiwyg()
        {
            InitializeComponent();
            // Both targets start null, so a dialog built through a settings overload never exports
            // on its own.
            gridView = null;
            layoutConrol = null;
        }

        /// <summary>
        /// Returns true only when the dialog was closed with OK. By then, simpleButtonOK_Click has
        /// written the choices into settings through storeOptions without exporting, so the caller
        /// can pass the same object to Export. With textOnly set, only the Text format can be
        /// chosen.
        /// </summary>
        public static bool Execute(StoredExportSettings settings, bool textOnly)
        {
            using (DialogExportGridWysiwyg dialog = new DialogExportGridWysiwyg())
            {
                dialog.exportSettings = settings;
                dialog.prepareControls(settings, textOnly);
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
        }

        public static bool Execute(StoredExportSettings settings)
        {
            // Same as the two-argument overload with every format selectable.
            return Execute(settings, false);
        }

        /// <summary>
        /// Shows the dialog for a grid view, which is exported by the OK click itself. The
        /// open-after checkbox state is written back to ApplicationOptions whether the dialog was
        /// confirmed or cancelled. prepareControls(string) reads it as the initial state the next
        /// time.
        /// </summary>
        public static void Execute(GridView agridView, string initialFileName)
        {
            DialogExportGridWysiwyg mydlg = new DialogExportGridWysiwyg();
            mydlg.gridView = agridView;
            mydlg.prepareControls(initialFileName);
            mydlg.ShowDialog();
            ApplicationOptions.OpenFileAfterExport = mydlg.checkEditOpenAfter.Checked;
            mydlg.Dispose();
        }

        /// <summary>
        /// Same flow as the GridView overload, but the export source is a layout control.
        /// </summary>
        public static void Execute(LayoutControl alayoutControl, string initialFileName)
        {
            DialogExportGridWysiwyg mydlg = new DialogExportGridWysiwyg();
            mydlg.layoutConrol = alayoutControl;
            mydlg.prepareControls(initialFileName);
            mydlg.ShowDialog();
            ApplicationOptions.OpenFileAfterExport = mydlg.checkEditOpenAfter.Checked;
            mydlg.Dispose();
        }

        /// <summary>
        /// Display text for the tab character in the separator box. storeOptions turns it back into
        /// "\t", and the settings overload of prepareControls turns "\t" into it.
        /// </summary>
        private const string TAB_SEPARATOR = "<tab>";

        /// <summary>
        /// Wraps an Encoding so the combo box shows its EncodingName. Equals and GetHashCode defer
        /// to the wrapped Encoding, so a freshly built wrapper compares equal to the list item
        /// holding the same encoding. The SelectedItem assignment in prepareControls relies on
        /// this.
        /// </summary>
        internal class ExportEncoding
        {
            private Encoding _Encoding;

            public ExportEncoding(Encoding encoding)
            {
                _Encoding = encoding;
            }

            public Encoding Encoding { get { return _Encoding; } }

            public override string ToString()
            {
                return _Encoding.EncodingName;
            }

            public override bool Equals(object obj)
            {
                if (!(obj is ExportEncoding))
                    return false;
                return this.Encoding.Equals(((ExportEncoding)obj).Encoding);
            }

            public override int GetHashCode()
            {
                return this.Encoding.GetHashCode();
            }
        }

        /// <summary>
        /// Sets up the controls for a fresh export. The only separator preset is the tab, but the
        /// box is editable, so any other text can be typed. The encoding defaults to
        /// Encoding.Default, the folder to the user's documents folder, and the file name to
        /// initialFileName when it is not null.
        /// </summary>
        private void prepareControls(string initialFileName)
        {
            comboBoxTextSeparator.Items.Clear();
            comboBoxTextSeparator.Items.Add(TAB_SEPARATOR);
            comboBoxTextSeparator.Text = TAB_SEPARATOR;

            comboBoxTextEncoding.Items.Clear();
            comboBoxTextEncoding.Items.Add(new ExportEncoding(Encoding.ASCII));
            comboBoxTextEncoding.Items.Add(new ExportEncoding(Encoding.Default));
            comboBoxTextEncoding.Items.Add(new ExportEncoding(Encoding.Unicode));
            comboBoxTextEncoding.Items.Add(new ExportEncoding(Encoding.BigEndianUnicode));
            comboBoxTextEncoding.Items.Add(new ExportEncoding(Encoding.UTF8));
            comboBoxTextEncoding.Items.Add(new ExportEncoding(Encoding.UTF7));
            // Index 1 is the Encoding.Default entry added above.
            comboBoxTextEncoding.SelectedIndex = 1; // default

            this.textEditDir.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (initialFileName != null)
                this.textEditFile.Text = initialFileName;

            checkEditOpenAfter.Checked = true;

            // Restores the open-after choice remembered by the view overloads of Execute.
            checkEditOpenAfter.Checked = ApplicationOptions.OpenFileAfterExport;
            radioButtonPDF.Checked = true;
            // Setting Checked to true on a button that is already checked raises no CheckedChanged
            // event. The handler is therefore called directly so the format-specific options get
            // the right enabled state.
            radioButton_CheckedChanged(radioButtonPDF, null);
        }

        /// <summary>
        /// Restores a previous export from stored settings. In text-only mode, every other format
        /// button is disabled before anything else is done.
        /// </summary>
        private void prepareControls(StoredExportSettings exportSettings, bool textOnly)
        {
            if (textOnly)
            {
                radioButtonText.Checked = true;
                radioButtonExcelX.Enabled = false;
                radioButtonExcel.Enabled = false;
                radioButtonHtml.Enabled = false;
                radioButtonRtrf.Enabled = false;
                radioButtonPDF.Enabled = false;
            }

            // With no stored settings or no stored file name the dialog falls back to the defaults
            // of the file-name overload; in text-only mode Text is checked again afterwards.
            if (exportSettings == null || exportSettings.FileName == null)
            {
                prepareControls(null);
                if (textOnly)
                {
                    radioButtonText.Checked = true;
                    radioButton_CheckedChanged(radioButtonText, null);
                }
                return;
            }

            comboBoxTextSeparator.Items.Clear();
            comboBoxTextSeparator.Items.Add(TAB_SEPARATOR);
            // A stored tab selects the "<tab>" entry at index 0. Any other separator, for example
            // ";", is put straight into the editable text.
            if (exportSettings.ColSeparator == "\t")
            {
                comboBoxTextSeparator.SelectedIndex = 0;
            }
            else
            {
                comboBoxTextSeparator.Text = exportSettings.ColSeparator;
            }

            comboBoxTextEncoding.Items.Clear();
            comboBoxTextEncoding.Items.Add(new ExportEncoding(Encoding.ASCII));
            comboBoxTextEncoding.Items.Add(new ExportEncoding(Encoding.Default));
            comboBoxTextEncoding.Items.Add(new ExportEncoding(Encoding.Unicode));
            comboBoxTextEncoding.Items.Add(new ExportEncoding(Encoding.BigEndianUnicode));
            comboBoxTextEncoding.Items.Add(new ExportEncoding(Encoding.UTF8));
            comboBoxTextEncoding.Items.Add(new ExportEncoding(Encoding.UTF7));
            // Selects the list entry whose Encoding equals the stored one, through
            // ExportEncoding.Equals.
            comboBoxTextEncoding.SelectedItem = new ExportEncoding(exportSettings.TextEncoding); 

            // The stored full path is split into folder and bare name. The extension is dropped
            // because storeOptions appends one for the chosen format.
            this.textEditDir.Text = Path.GetDirectoryName(exportSettings.FileName);
            this.textEditFile.Text = Path.GetFileNameWithoutExtension(exportSettings.FileName);
            // Both Excel checkboxes share one stored flag. storeOptions reads back only the
            // checkbox that belongs to the chosen Excel format.
            if (exportSettings.ExportValuesAsText)
            {
                checkBoxExcelXAsText.Checked = true;
                checkBoxExcelAsText.Checked = true;
            }

            switch (exportSettings.ExportType)
            {
                case ExportType.Html:
                    radioButtonHtml.Checked = true;
                    break;

                case ExportType.Pdf:
                    radioButtonPDF.Checked = true;
                    break;

                case ExportType.Rtf:
                    radioButtonRtrf.Checked = true;
                    break;

                case ExportType.Text:
                    radioButtonText.Checked = true;
                    break;

                case ExportType.Xls:
                    radioButtonExcel.Checked = true;
                    break;

                case ExportType.Xlsx:
                    radioButtonExcelX.Checked = true;
                    break;
            }

            checkEditOpenAfter.Checked = exportSettings.OpenFileAfterExport;
            // Refreshes the enabled state for whichever format the switch checked. The handler
            // ignores its arguments, so nulls are fine.
            radioButton_CheckedChanged(null, null);
        }

        /// <summary>
        /// Copies the dialog state into exportSettings. The separator and encoding are stored for
        /// every format, while the values-as-text flag is stored only for the Excel formats. The
        /// file name is rebuilt from the folder box, the bare file name and the extension of the
        /// checked format.
        /// </summary>
        private void storeOptions(StoredExportSettings exportSettings)
        {
            if (comboBoxTextSeparator.Text == TAB_SEPARATOR)
            {
                exportSettings.ColSeparator = "\t";
            }
            else
            {
                exportSettings.ColSeparator = comboBoxTextSeparator.Text;
            }
            // Casts the selected combo item back to the wrapper to get the Encoding it holds.
            exportSettings.TextEncoding = ((ExportEncoding)comboBoxTextEncoding.SelectedItem).Encoding; 

            // Stays null if no format button is checked, and is then stored as null.
            string fileName = null;
            if (radioButtonExcelX.Checked)
            {
                exportSettings.ExportType = ExportType.Xlsx;
                exportSettings.ExportValuesAsText = checkBoxExcelXAsText.Checked;
                // Any extension typed by the user is replaced. For example, with folder "C:\Out"
                // and file "report.pdf", XLSX gives "C:\Out\report.xlsx".
                fileName = Path.GetFileNameWithoutExtension(textEditFile.Text) + ".xlsx";
                fileName = Path.Combine(textEditDir.Text, fileName);
            }
            else
                if (radioButtonExcel.Checked)
                {
                    exportSettings.ExportType = ExportType.Xls;
                    exportSettings.ExportValuesAsText = checkBoxExcelAsText.Checked;
                    fileName = Path.GetFileNameWithoutExtension(textEditFile.Text) + ".xls";
                    fileName = Path.Combine(textEditDir.Text, fileName);
                }
                else
                    if (radioButtonHtml.Checked)
                    {
                        exportSettings.ExportType = ExportType.Html;
                        fileName = Path.GetFileNameWithoutExtension(textEditFile.Text) + ".htm";
                        fileName = Path.Combine(textEditDir.Text, fileName);
                    }
                    else
            {
                    if (radioButtonRtrf.Checked)
                    {
                        exportSettings.ExportType = ExportType.Rtf;
                        fileName = Path.GetFileNameWithoutExtension(textEditFile.Text) + ".rtf";
                        fileName = Path.Combine(textEditDir.Text, fileName);
                    }
                    else
                    {
                        if (radioButtonText.Checked)
                        {
                            exportSettings.ExportType = ExportType.Text;
                            fileName = Path.GetFileNameWithoutExtension(textEditFile.Text) + ".txt";
                            fileName = Path.Combine(textEditDir.Text, fileName);
                        }
                        else
                        {
                            if (this.radioButtonPDF.Checked)
                            {
                                exportSettings.ExportType = ExportType.Pdf;
                                fileName = Path.GetFileNameWithoutExtension(this.textEditFile.Text) + ".pdf";
                                fileName = Path.Combine(this.textEditDir.Text, fileName);
                            }
                        }
                    }
            }
            exportSettings.FileName = fileName;
            exportSettings.OpenFileAfterExport = checkEditOpenAfter.Checked;
        }

        /// <summary>
        /// Starts a process with the file path and the "Open" verb, so the system opens the file
        /// with the program registered for its type. Any exception is shown in a message box
        /// instead of being passed to the caller.
        /// </summary>
        private static void openExportedFile(string aFullName)
        {
            System.Diagnostics.Process prc = new System.Diagnostics.Process();
            try
            {
                prc.StartInfo.FileName = aFullName;
                prc.StartInfo.Verb = "Open";
                prc.Start();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
            }
        }

        private void simpleButtonDir_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            // Preselects the current folder text. When the folder dialog is cancelled, the text is
            // kept.
            folderBrowserDialog.SelectedPath = this.textEditDir.Text;
            DialogResult result = folderBrowserDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                    this.textEditDir.Text = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Writes dataObject to settings.FileName in settings.ExportType, using the DevExpress
        /// export method that matches both the format and the object type. The method is static, so
        /// it can be called on stored settings without the dialog. If the object is neither a
        /// GridView nor a LayoutControl, it falls through to break and nothing is written.
        /// </summary>
        public static void Export(object dataObject, StoredExportSettings settings)
        {
            switch (settings.ExportType)
            {
                case ExportType.Xlsx:
                    {
                        XlsxExportOptions myOptions = new XlsxExportOptions();
                        myOptions.ExportMode = DevExpress.XtraPrinting.XlsxExportMode.SingleFile;
                        myOptions.ShowGridLines = true;
                        if (settings.ExportValuesAsText)
                        {
                            // Text mode writes cells as their displayed text. Value mode, below,
                            // writes the underlying values.
                            myOptions.TextExportMode = DevExpress.XtraPrinting.TextExportMode.Text;
                        }
                        else
                        {
                            myOptions.TextExportMode = DevExpress.XtraPrinting.TextExportMode.Value;
                        }
                        if (dataObject is GridView)
                        {
                            ((GridView)dataObject).ExportToXlsx(settings.FileName, myOptions);
                            return;
                        }
                        if (dataObject is LayoutControl)
                        {
                            ((LayoutControl)dataObject).ExportToXlsx(settings.FileName, myOptions);
                            return;
                        }
                        break;
                    }

                case ExportType.Xls:
                    {
                        XlsExportOptions myOptions = new XlsExportOptions();
                        myOptions.ExportMode = XlsExportMode.SingleFile;
                        myOptions.ShowGridLines = true;
                        if (settings.ExportValuesAsText)
                        {
                            myOptions.TextExportMode = TextExportMode.Text;
                        }
                        else
                        {
                            myOptions.TextExportMode = TextExportMode.Value;
                        }

                        if (dataObject is GridView)
                        {
                            ((GridView)dataObject).ExportToXls(settings.FileName, myOptions);
                            return;
                        }
                        if (dataObject is LayoutControl)
                        {
                            ((LayoutControl)dataObject).ExportToXls(settings.FileName, myOptions);
                            return;
                        }
                        break;
                    }

                case ExportType.Html:
                    {
                        HtmlExportOptions myOptions = new HtmlExportOptions();
                        // The HTML page title is the file name without folder or extension, for
                        // example "report" for "C:\Out\report.htm".
                        myOptions.Title = Path.GetFileNameWithoutExtension(settings.FileName);
                        if (dataObject is GridView)
                        {
                            ((GridView)dataObject).ExportToHtml(settings.FileName, myOptions);
                            return;
                        }
                        if (dataObject is LayoutControl)
                        {
                            ((LayoutControl)dataObject).ExportToHtml(settings.FileName, myOptions);
                            return;
                        }
                        break;
                    }

                // RTF and PDF are exported with the library's default options. Neither the
                // separator nor the encoding is used for them.
                case ExportType.Rtf:
                    if (dataObject is GridView)
                    {
                        ((GridView)dataObject).ExportToRtf(settings.FileName);
                        return;
                    }
                    if (dataObject is LayoutControl)
                    {
                        ((LayoutControl)dataObject).ExportToRtf(settings.FileName);
                        return;
                    }
                    break;

                case ExportType.Text:
                    {
                        TextExportOptions myOptions = new TextExportOptions();
                        myOptions.Encoding = settings.TextEncoding;
                        myOptions.Separator = settings.ColSeparator;
                        // Cell texts that contain the separator are quoted, so they stay a single
                        // column in the text file.
                        myOptions.QuoteStringsWithSeparators = true;
                        if (dataObject is GridView)
                        {
                            ((GridView)dataObject).ExportToText(settings.FileName, myOptions);
                            return;
                        }
                        if (dataObject is LayoutControl)
                        {
                            ((LayoutControl)dataObject).ExportToText(settings.FileName, myOptions);
                            return;
                        }
                        break;
                    }

                case ExportType.Pdf:
                    if (dataObject is GridView)
                    {
                        ((GridView)dataObject).ExportToPdf(settings.FileName);
                        return;
                    }
                    if (dataObject is LayoutControl)
                    {
                        ((LayoutControl)dataObject).ExportToPdf(settings.FileName);
                        return;
                    }
                break;
            }
        }

        /// <summary>
        /// Stores the options first, then exports to whichever view was bound. Without a bound
        /// view, it returns after storing, as in the settings overloads. The button carries
        /// DialogResult.OK, so the dialog closes after this handler even when the export fails.
        /// Errors are shown in a message box.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            if (exportSettings == null)
                exportSettings = new StoredExportSettings();
            storeOptions(exportSettings);

            try
            {
                if (gridView != null)
                    Export(gridView, exportSettings);
                else
                {
                    if (layoutConrol != null)
                        Export(layoutConrol, exportSettings);
                    else
                        return;
                }
                // The file is opened only after the export call has returned without an exception.
                if (checkEditOpenAfter.Checked)
                    openExportedFile(exportSettings.FileName);

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, BriteNo.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Enables each Excel text checkbox only for its own format, and the separator and encoding
        /// controls with their labels only for Text. The state is recomputed from all format
        /// buttons, and sender is never read.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxExcelXAsText.Enabled = radioButtonExcelX.Checked;
            checkBoxExcelAsText.Enabled = radioButtonExcel.Checked;
            label1.Enabled = radioButtonText.Checked;
            comboBoxTextSeparator.Enabled = radioButtonText.Checked;
            label2.Enabled = radioButtonText.Checked;
            comboBoxTextEncoding.Enabled = radioButtonText.Checked;
        }
    }
}
