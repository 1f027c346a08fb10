/*
 * Shows logger data files from one directory as text in a read-only rich text box. Setting
 * Directory fills the combo box with numbered-extension files, then .DYS, then .HRS files.
 * Choosing .HRS or .DYS loads the file through DataFileStatistical; any other file becomes a hex
 * dump built in _Text by the header and data-event loaders via genLines. Decode failures are
 * recorded in _ErrorLines and colored red once the text is in the box. Ctrl+F, F3 and Alt+arrows
 * search the box through a lazily created find dialog whose history is written to the application
 * options on close.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SelmeVia;
using Nevron.Chart.WinForm;
using System.IO.IsolatedStorage;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors;
using BriteNo.Properties;


namespace BriteNo
{
    public partial class FormFileData : XtraForm
    {
        /// <summary>
        /// Tick-count deadline for the next progress repaint; genLines redraws only after it has
        /// passed and then moves it 100 ms ahead, so the bar repaints at most about ten times a
        /// second.
        /// </summary>
        private int _ProgressTimeout;

        /// <summary>
        /// Lines of the detailed dump, collected here and handed to the box in one assignment.
        /// </summary>
        private List<string> _Text;

        /// <summary>
        /// Zero-based indexes into _Text of lines whose value failed to decode; _Text becomes the
        /// box's lines in the same order, so HighlightErrors can use them as box line numbers.
        /// </summary>
        private List<int> _ErrorLines;

        private FoFind _FindDialog;
        private string _Dir;

        public FormFileData()
        {
            InitializeComponent();
            _ProgressTimeout = Environment.TickCount + 100;
            _Text = new List<string>();
            _ErrorLines = new List<int>();
            rtbData.LanguageOption |= RichTextBoxLanguageOptions.UIFonts;
        }

        public string Directory
        {
            get { return _Dir; }
            // Changing the directory reloads the file list at once, and any error from reading the
            // directory goes to whoever set the property.
            set
            {
                _Dir = value;
                loadFileList();
            }
        }

        /// <summary>
        /// Selecting index 0 raises SelectedIndexChanged, which loads the first file; with an empty
        /// list nothing is loaded.
        /// </summary>
        private void FormFileData_Shown(object sender, EventArgs e)
        {
            if (comboBoxFile.Properties.Items.Count > 0)
            {
                comboBoxFile.SelectedIndex = 0;
                rtbData.Focus();
            }
        }

        private void loadFileList()
        {
            // Setting -1 before clearing lets the change handler ignore this reset, because it
            // returns early for -1.
            comboBoxFile.SelectedIndex = -1;
            comboBoxFile.Properties.Items.Clear();
            DirectoryInfo d = new DirectoryInfo(this.Directory);
            FileInfo[] Files = d.GetFiles();
            int x;

            foreach (FileInfo f in Files)
            {
                // Extension includes the dot, so Substring(1) drops it: "LOG.003" gives "003",
                // which parses and is listed, while "a.txt" fails and files without an extension
                // are skipped by the empty check.
                if (f.Extension != "" && Int32.TryParse(f.Extension.Substring(1), out x))
                {
                    comboBoxFile.Properties.Items.Add(f.Name);
                }
            }

            // Statistical files are appended after the numbered ones, so the list reads numbered,
            // then .DYS, then .HRS.
            Files = d.GetFiles("*.DYS");
            foreach (FileInfo f in Files)
            {
                comboBoxFile.Properties.Items.Add(f.Name);
            }

            Files = d.GetFiles("*.HRS");
            foreach (FileInfo f in Files)
            {
                comboBoxFile.Properties.Items.Add(f.Name);
            }

        }

        /// <summary>
        /// Loads a statistical file with its comments and shows its lines directly; on failure the
        /// box stays empty and the message is shown.
        /// </summary>
        private void loadStatFile(string fileName)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                _ErrorLines.Clear();
                barItemProgress.Width = this.ClientSize.Width - 40;
                barItemProgress.EditValue = 0;
                rtbData.Lines = new string[0]; // Mono's Lines setter does not take null as .NET does
                // Repaints now so the cleared box and reset bar appear before the load blocks the
                // UI thread.
                this.Update();
                pbProgress.Maximum = 100;
                DataFileStatistical DataFile = new DataFileStatistical(fileName);
                DataFile.WithComments = true;
                DataFile.LoadData();
                rtbData.Lines = DataFile.Lines;
                barItemProgress.EditValue = 0;
                barItemProgress.Refresh();
                Text = fileName;
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                XtraMessageBox.Show(ex.Message, "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Builds the dump in the order logger header, four channel headers, data events; the bar's
        /// maximum is the file size, because genLines reports item byte offsets as progress.
        /// </summary>
        private void loadDetailedFile(string fileName)
        {
            try
            {

                Cursor = Cursors.WaitCursor;
                _ErrorLines.Clear();
                barItemProgress.Width = this.ClientSize.Width - 40;
                barItemProgress.EditValue = 0;
                rtbData.Lines = new string[0]; // Mono's Lines setter does not take null as .NET does
                this.Update();
                Text = fileName;
                rtbData.Clear();
                _Text.Clear();
                DataFileDetailed file = new DataFileDetailed(fileName,true);
                pbProgress.Maximum = file.Size;
                loadLoggerHeader(file);

                // Channel headers are indexed 0 to 3 and printed as 1 to 4.
                loadChannelHeader(file, 0);
                loadChannelHeader(file, 1);
                loadChannelHeader(file, 2);
                loadChannelHeader(file, 3); 
                GC.GetTotalMemory(false);
                loadDetailedData(file);
                GC.GetTotalMemory(false);

                
                // With 5000 lines and the option on, the first 1024 are kept and the marker line
                // makes 1025.
                if (_Text.Count > 1024 && ApplicationOptions.Additional.ShowMax1024Lines)
                {
                    _Text.RemoveRange(1024, _Text.Count - 1024);
                    _Text.Add("... more lines follow in memory structure ...");
                }

                barItemProgress.EditValue = file.Size;
                file = null;  // If DataFileDetailed object has reference
                              // GC.Collect will not release it.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.GetTotalMemory(false);
                barItemProgress.Refresh();

                rtbData.Lines = _Text.ToArray();
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Lines produced before the failure are still shown, so a partial dump stays
                // visible.
                rtbData.Lines = _Text.ToArray();
                Cursor = Cursors.Default;
                XtraMessageBox.Show(ex.Message, "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }


            // Runs on both paths and only after Lines is assigned, since it needs character
            // positions in the box's text.
            HighlightErrors();
            barItemProgress.EditValue = 0;

        }

        /// <summary>
        /// Colors each error line from column 61 to its end, which is where genLineBytes places the
        /// comment text (padding to 58 plus "// "), so only the comment turns red; the selection is
        /// reset to the start afterwards.
        /// </summary>
        private void HighlightErrors()
        {
            int charPos;
            foreach (int line in _ErrorLines)
            {
                int lineStart = rtbData.GetFirstCharIndexFromLine(line);
                // A line index past the box's last line gives -1 and is skipped.
                if (lineStart < 0) continue;
                charPos = lineStart + 61;
                int lineEnd = rtbData.GetFirstCharIndexFromLine(line + 1);
                // For the last line there is no next line, so the text length marks its end.
                if (lineEnd < 0) lineEnd = rtbData.TextLength;
                if (lineEnd <= charPos) continue;
                rtbData.SelectionStart = charPos;
                rtbData.SelectionLength = lineEnd - charPos;
                rtbData.SelectionColor = Color.Red;
            }
            rtbData.SelectionStart = 0;
            rtbData.SelectionLength = 0;
        }

        /// <summary>
        /// Each section begins with a three-line banner before its items.
        /// </summary>
        private void loadLoggerHeader(DataFileDetailed aFile)
        {
            _Text.Add("//");
            _Text.Add("// Logger Header");
            _Text.Add("//");
            foreach (DataFileDetailedItem item in aFile.LoggerHeader)
            {
                genLines(item);
            }
        }

        private void loadChannelHeader(DataFileDetailed aFile,int aIndex)
        {
            _Text.Add("//");
            _Text.Add("// Channel Header " + (aIndex + 1).ToString());
            _Text.Add("//");
            foreach (DataFileDetailedItem item in aFile.ChannelHeader[aIndex])
            {
                genLines(item);
            }
            
        }

        private void loadDetailedData(DataFileDetailed aFile)
        {
            _Text.Add("//");
            _Text.Add("// Data Events");
            _Text.Add("//");
            foreach (DataFileDetailedItem item in aFile.DataEvents)
            {
                genLines(item);
            }

        }      

        /// <summary>
        /// Builds a comment from the item kind and its decoded value, then writes 16-byte rows
        /// where only the first carries the comment. Size 40 gives rows at offsets 0, 16 and 32
        /// with 16, 16 and 8 bytes, as size goes 40, 24, 8, -8. The do-while writes one row even
        /// for size 0, and an empty filler writes one row whatever its size.
        /// </summary>
        private void genLines(DataFileDetailedItem aItem)
        {
            int startOffset = 0;
            int size = aItem.Size;
            string comment = aItem.Kind.ToString();

            try
            {
                if (aItem.Kind == DataFileDetailedItemKind.MeasureStart ||
                    aItem.Kind == DataFileDetailedItemKind.MeasureEnd ||
                    aItem.Kind == DataFileDetailedItemKind.PCDownloadDate)
                {
                    comment += " = " + ((DateTime)aItem.Value).ToShortDateString();
                }
                else if (aItem.Kind == DataFileDetailedItemKind.AbsoluteDay)
                {
                    comment += "  = " + ((DateTime)aItem.Value).ToShortDateString();
                }
                else if (aItem.Kind == DataFileDetailedItemKind.Filler)
                {
                    // Filler items get no value suffix.
                    comment += "";
                }
                else if (aItem.Value != null)
                {
                    comment += " = " + aItem.Value.ToString();
                }
            }
            catch (Exception ex)
            {
                // _Text.Count is the index of the first row this item is about to add, which is
                // the row that carries the comment.
                _ErrorLines.Add(_Text.Count);
                string msg = ex.Message;
                // Keeps only the first line of the message so the comment stays on one row; a
                // message that starts with '\r' has idx 0 and is kept whole.
                int idx = msg.IndexOf('\r');
                if (idx > 0) msg = msg.Substring(0, idx);
                comment += " = " + Resources.DataDecodingFailed + ": " + msg + GetSourceString(aItem);
            }

            string s;

            do
            {
                s = genLineBytes(aItem, startOffset, comment);
                _Text.Add(s);
                if (aItem.Kind == DataFileDetailedItemKind.Filler && ((DataFileDetailedItemFiller)aItem).IsEmpty)
                    break;
                comment = null;
                startOffset += 16;
                size -= 16;
            }
            while (size > 0);

            int ms = Environment.TickCount;
            if (ms > _ProgressTimeout)
            {
                // Reports the item's byte offset against the maximum set to the file size.
                barItemProgress.EditValue = aItem.Offset;
                barItemProgress.Refresh();
                _ProgressTimeout = ms + 100;
            }
        }

        // Return empty string if aItem contains bytes outside of ASCII range
        // Otherwise reurn string representation in parenthesis    
        private string GetSourceString(DataFileDetailedItem aItem)
        {
            byte[] buf = aItem.Bytes;
            for (int i = 0; i < buf.Length; i ++)
            {
                // Bytes from 32 to 127 inclusive count as printable; an empty Bytes array yields "
                // ()".
                if (buf[i] < 32 || buf[i] > 127) return "";
            }
            return " (" + Encoding.ASCII.GetString(buf) + ')';
        }


        /// <summary>
        /// Formats a six-digit hex offset, two spaces and up to 16 hex pairs, each followed by a
        /// space. Item Offset 0x1A0 with aOffset 16 starts "0001B0  ". A full row is 56 characters,
        /// so padding to 58 always leaves at least two spaces before the comment.
        /// </summary>
        private string genLineBytes(DataFileDetailedItem aItem, int aOffset, string aComment)
        {
            string s = (aItem.Offset + aOffset).ToString("X6") + "  ";
            int i;
            if (aItem.Kind == DataFileDetailedItemKind.Filler && ((DataFileDetailedItemFiller)aItem).IsEmpty)
            {
                // An empty filler shows only its first byte followed by "...".
                s += aItem.Bytes[0].ToString("X2") + " ...";
            }
            else
            {
                for (i = aOffset; i < aItem.Size && i < aOffset + 16; i++)
                    s += aItem.Bytes[i].ToString("X2") + ' ';
            }
            if (aComment != null)
            {
                s += new string(' ', 58 - s.Length);
                s += "// " + aComment;
            }
            return s;
        }

        /// <summary>
        /// Created on first use and then reused, so its history persists while the form is open;
        /// the saved find items are copied into an array, or null is passed when none are stored.
        /// </summary>
        private FoFind FindDialog
        {
            get 
            {
                if (_FindDialog == null)
                {
                    string[] items = null;
                    if (ApplicationOptions.Additional.FindItems.Count > 0)
                    {
                        items = new string[ApplicationOptions.Additional.FindItems.Count];
                        for (int i = 0; i < ApplicationOptions.Additional.FindItems.Count; i++)
                            items[i] = ApplicationOptions.Additional.FindItems[i];
                    }
                    _FindDialog = new FoFind(items);
                }
                return _FindDialog;
            }
        }

        /// <summary>
        /// A forward search runs from the caret to the end (-1), and a reverse search from 0 to the
        /// caret. If the hit lands exactly on the caret, as it does when the previous hit is still
        /// selected, the range moves by one and the search repeats. For example, a hit selected at
        /// 120 is found again at 120, so the next search starts at 121.
        /// </summary>
        private void Find(bool prev)
        {
            RichTextBoxFinds opt = RichTextBoxFinds.None;
            if (FindDialog.MatchCase) opt |= RichTextBoxFinds.MatchCase;
            if (FindDialog.WholeWord) opt |= RichTextBoxFinds.WholeWord;
            if (prev) opt |= RichTextBoxFinds.Reverse;

            int selstart = rtbData.SelectionStart;
            int start = prev ? 0 : selstart;
            int end = prev ? selstart : -1;
            int ss = rtbData.Find(FindDialog.ToFind, start, end, opt);
            if (ss == selstart)
            {
                if (prev)
                    end--;
                else
                    start++;
                ss = rtbData.Find(FindDialog.ToFind, start, end, opt);
            }
            if (ss == -1) XtraMessageBox.Show("Not found", "Find text", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                // Mono's Find only returns the hit; it is selected and shown here.
                rtbData.Select(ss, FindDialog.ToFind.Length);
                rtbData.ScrollToCaret();
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees these keys first; &amp;&amp; binds tighter than ||,
        /// so each branch is one key chord or the other.
        /// </summary>
        private void FoFileData_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F && e.Control)
            {
                DialogResult res = FindDialog.ShowDialog(this);
                // In the find dialog's result Cancel aborts, No searches backward and any other
                // result searches forward.
                if (res == DialogResult.Cancel) return;
                Find(res == DialogResult.No);
            }
            else if (e.KeyCode == Keys.F3 && !e.Shift || e.KeyCode == Keys.Down && e.Alt)
            {
                Find(false);
            }
            else if (e.KeyCode == Keys.F3 && e.Shift || e.KeyCode == Keys.Up && e.Alt)
            {
                Find(true);
            }
        }

        private void FoFileData_Load(object sender, EventArgs e)
        {

            FormStorage.RestoreFormPlacement(this);
        }

        private void FoFileData_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_FindDialog != null)
            {
                string[] items = _FindDialog.Items;
                if (items != null && items.Length > 0)
                {
                    // EndUpdate sits in finally so the update bracket closes even if Clear or
                    // AddRange throws.
                    ApplicationOptions.BeginUpdate();
                    try
                    {
                        ApplicationOptions.Additional.FindItems.Clear();
                        ApplicationOptions.Additional.FindItems.AddRange(items);
                    }
                    finally
                    {
                        ApplicationOptions.EndUpdate();
                    }
                }
            }
            FormStorage.SaveFormPlacement(this);
        }

        private void FoFileData_Resize(object sender, EventArgs e)
        {
            barItemProgress.Width = this.ClientSize.Width - 40;
        }

        private void comboBoxFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxFile.SelectedIndex != -1)
            {
                _ErrorLines.Clear();
                // The extension test matches exactly ".HRS" or ".DYS"; any other spelling is
                // loaded as a detailed file.
                FileInfo f = new FileInfo(Path.Combine(this.Directory, comboBoxFile.SelectedItem.ToString()));
                if (f.Extension == ".HRS" || f.Extension == ".DYS")
                {
                    loadStatFile(f.FullName);
                }
                else
                {
                    loadDetailedFile(f.FullName);
                }
                rtbData.Focus();
            }
        }

        private void simpleButtonMeasurementInterval_Click(object sender, EventArgs e)
        {
            // A non-null result from the intervals dialog is written into the combo box text.
            string s = FormMeasurementIntervals.Execute(this, _Dir);
            if (s != null) this.comboBoxFile.Text = s;

        }
  
    }
}
