/*
 * Shows the auto-download log in a read-only text box, together with two progress bars and a
 * status label that callers update while downloads run. The constructor loads the stored log text
 * from the AutoDownloadManager. Later messages are appended at the end, and the view scrolls to
 * the last line each time. DisplayStatus sets the label text and disables Clear while a run is in
 * progress. The Clear button empties the manager's stored log before the on-screen copy.
 */
#region Usings
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;

using SelmeVia;
using BriteNo.Properties;
#endregion

namespace BriteNo
{
    /// <summary>
    /// Summary description for FormAutoDownloadLog.
    /// </summary>
    public partial class FormAutoDownloadLog : XtraForm {
        private AutoDownloadManager manager;


        /// <summary>
        /// True when the box has no lines or when its last line holds only whitespace.
        /// </summary>
        public bool IsLastLineEmpty {
            get {
                string[] tLines = textBoxLog.Lines;
                return tLines.Length == 0 || tLines[tLines.Length - 1].Trim() == "";
            }
        }

        #region Construction/disposal

        public FormAutoDownloadLog(AutoDownloadManager manager) {
            InitializeComponent();
            this.manager = manager;
            // Replaces the whole text box content with the log saved by the manager and moves the
            // caret to its end.
            addLog(manager.LoadLog());
        }

        #endregion

        #region Functions

        public void DisplayStatus(AutoDownloadManagerRunStatus status) {
            // Statuses other than these three leave the label text unchanged.
            switch (status) {
            case AutoDownloadManagerRunStatus.Disabled:
                labelPleaseWait.Text = Resources.AutoDownloadDisabledDesc;
                break;
            case AutoDownloadManagerRunStatus.Waiting:
                labelPleaseWait.Text = Resources.AutoDownloadWaitingDesc;
                break;
            case AutoDownloadManagerRunStatus.Running:
                labelPleaseWait.Text = Resources.AutoDownloadRunningDesc;
                break;
            }
            this.simpleButtonClear.Enabled = status != AutoDownloadManagerRunStatus.Running;
        }

        public void AddLogMessage(string message) {
    
            // Because && binds before ||, a message is shown either when both
            // communication-logging options are on, or when it contains neither "<<" nor ">>". For
            // example, "Connected" always shows, while "<< 01 02" shows only with both options
            // set.
            if (ApplicationOptions.LogCommunication && ApplicationOptions.LogCommunicationAutoDwnld || (message.IndexOf("<<") < 0 && message.IndexOf(">>") < 0)) {  
                addLogMessage(message, Color.Black);
            }
        }
        public void AddLogError(string message) {
            addLogMessage(message, Color.Red);
        }

        public void InitProgress1(int cnt) {
            // Resets the bar to empty for a new range of cnt steps, so StepProgress1 calls then
            // advance towards cnt.
            progressBar1.Properties.Maximum = cnt;
            progressBar1.Position = 0;
        }
        public void InitProgress2(int cnt) {
            progressBar2.Properties.Maximum = cnt;
            progressBar2.Position = 0;
        }
        public void StepProgress1(int steps) {
            progressBar1.Position += steps;
        }
        public void StepProgress2(int steps) {
            progressBar2.Position += steps;
        }

        private void addLog(string text) {
            textBoxLog.Text = text;
            textBoxLog.Select(textBoxLog.Text.Length, 0);
            textBoxLog.ScrollToCaret();
        }
        private void addLogMessage(string message, Color color) {
            // Each message becomes its own line; the selection and scroll that follow keep the
            // newest line in view.
            textBoxLog.AppendText(message + Environment.NewLine);
            textBoxLog.Select(textBoxLog.Text.Length, 0);
            textBoxLog.ScrollToCaret();
        }

        #endregion

        #region Event handlers

        private void simpleButtonClear_Click(object sender, EventArgs e) {
            try {
                // The stored log is cleared first. If that throws, the text box and progress bars
                // keep their contents and only the error box appears.
                manager.ClearLog();
                textBoxLog.Text = "";
                progressBar1.Position = 0;
                progressBar2.Position = 0;
            } catch (Exception exception) {
                XtraMessageBox.Show(exception.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void FormAutoDownloadLog_Shown(object sender, EventArgs e) {
            // Scrolls once more after the form becomes visible, so the newest lines are in view on
            // first display.
            textBoxLog.SelectionStart = textBoxLog.TextLength;
            textBoxLog.ScrollToCaret();
        }

        #endregion

    }
}
