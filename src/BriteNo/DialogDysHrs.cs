using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriteNo.Properties;

namespace BriteNo
{
    // Data utilities: rebuilds the daily (.DYS) and hourly (.HRS) statistics from the detailed
    // files through DataFileStatisticalCreator, for the whole data folder or the selected
    // area/site/logger/channel, with progress and log in the progress window.
    public class DialogDysHrs : XtraForm
    {
        private CheckEdit checkEditSelection = new CheckEdit();
        private CheckEdit checkEditDYS = new CheckEdit();
        private CheckEdit checkEditHRS = new CheckEdit();
        private CheckEdit checkEditOverwrite = new CheckEdit();
        private CheckEdit checkEditBackup = new CheckEdit();

        private DialogDysHrs(bool aAllData)
        {
            UIUtils.SetupDialog(this);

            FlowLayoutPanel root = new FlowLayoutPanel();
            root.AutoSize = true;
            root.FlowDirection = FlowDirection.TopDown;

            // Without the logger list there is no selection: the whole data folder is processed.
            checkEditSelection.Text = Resources.SelectionSel + ": " + SelectionText();
            // When all data is asked for, the box is unchecked and disabled, so Execute leaves
            // every part null and the whole folder is processed.
            checkEditSelection.Checked = !aAllData;
            checkEditSelection.Enabled = !aAllData;
            checkEditDYS.Text = ".DYS " + Resources.DailyValues;
            checkEditDYS.Checked = true;
            checkEditHRS.Text = ".HRS " + Resources.HourlyValues;
            checkEditHRS.Checked = true;
            checkEditOverwrite.Text = "Overwrite existing files";
            checkEditBackup.Text = "Back up overwritten files";
            foreach (CheckEdit check in new CheckEdit[] { checkEditSelection, checkEditDYS, checkEditHRS, checkEditOverwrite, checkEditBackup })
            {
                check.Width = 400;
                root.Controls.Add(check);
            }

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.AutoSize = true;
            buttons.Padding = new Padding(0, 10, 0, 0);
            SimpleButton start = new SimpleButton();
            start.Text = "Start";
            start.DialogResult = DialogResult.OK;
            SimpleButton cancel = new SimpleButton();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            buttons.Controls.Add(start);
            buttons.Controls.Add(cancel);
            root.Controls.Add(buttons);
            // Enter starts and Esc cancels; both close the dialog through the buttons'
            // DialogResult.
            AcceptButton = start;
            CancelButton = cancel;

            Controls.Add(root);
        }

        /// <summary>
        /// Joins the parts with "/" and stops at the first empty one after the area: "A", "S", "",
        /// "C" gives "A/S". An empty result shows the text for all data.
        /// </summary>
        private static string SelectionText()
        {
            string text = LoggerSelection.Area;
            foreach (string part in new string[] { LoggerSelection.Site, LoggerSelection.Logger, LoggerSelection.Channel })
            {
                if (String.IsNullOrEmpty(part))
                    break;
                text += "/" + part;
            }
            return String.IsNullOrEmpty(text) ? Resources.SelectionAll : text;
        }

        private static string NullIfEmpty(string aText)
        {
            return String.IsNullOrEmpty(aText) ? null : aText;
        }

        public static void Execute(FormBrowse aOwner, bool aAllData)
        {
            // No flag at first; each ticked box adds one.
            DataFileStatisticaOptions options = 0;
            string area = null;
            string site = null;
            string logger = null;
            string channel = null;
            using (DialogDysHrs dialog = new DialogDysHrs(aAllData))
            {
                // On Cancel nothing is read and nothing runs.
                if (dialog.ShowDialog(aOwner) != DialogResult.OK)
                    return;
                if (dialog.checkEditDYS.Checked)
                    options |= DataFileStatisticaOptions.DYS;
                if (dialog.checkEditHRS.Checked)
                    options |= DataFileStatisticaOptions.HRS;
                if (dialog.checkEditOverwrite.Checked)
                    options |= DataFileStatisticaOptions.OverwriteExisting;
                if (dialog.checkEditBackup.Checked)
                    options |= DataFileStatisticaOptions.BackupExisting;
                // A null part widens the scope (see CreateStatistics), so parts after the first
                // empty one are dropped.
                if (dialog.checkEditSelection.Checked && (area = NullIfEmpty(LoggerSelection.Area)) != null
                    && (site = NullIfEmpty(LoggerSelection.Site)) != null && (logger = NullIfEmpty(LoggerSelection.Logger)) != null)
                    channel = NullIfEmpty(LoggerSelection.Channel);
            }
            // Overwrite or backup alone produce nothing, so without DYS or HRS the run ends before
            // the progress window opens.
            if ((options & (DataFileStatisticaOptions.DYS | DataFileStatisticaOptions.HRS)) == 0)
                return;

            DataFileStatisticalCreator creator = new DataFileStatisticalCreator();
            // Only the second bar reports progress; the first is hidden below.
            creator.ProgressChanged = SelmeVia.FormProgressDoubleBarLog.Progress2;
            // Each message goes both to the application log and to the progress window.
            creator.LogWrite = delegate (string aKind, string aMessage)
            {
                FormBrowse.LogWrite(aKind, aMessage);
                SelmeVia.FormProgressDoubleBarLog.LogWrite(aMessage, Color.Black);
            };
            EventHandler cancel = delegate { creator.Cancel(); };
            SelmeVia.FormProgressDoubleBarLog.Caption = SelmeVia.ApplicationInfo.ApplicationName;
            SelmeVia.FormProgressDoubleBarLog.ProgressBar1Visible = false;
            SelmeVia.FormProgressDoubleBarLog.MonospaceFont = false;
            SelmeVia.FormProgressDoubleBarLog.CancelPressed += cancel;
            SelmeVia.FormProgressDoubleBarLog.Show(aOwner);
            // Any exception ends the run with its message in red. The window is finalized and the
            // grid reloaded either way, so files already written show up.
            try
            {
                creator.CreateStatistics(area, site, logger, channel, options);
                SelmeVia.FormProgressDoubleBarLog.Label = Resources.WorkSuccessful;
            }
            catch (Exception ex)
            {
                SelmeVia.FormProgressDoubleBarLog.LogWrite(ex.Message, Color.Red);
                SelmeVia.FormProgressDoubleBarLog.Label = Resources.WorkTerminated;
            }
            SelmeVia.FormProgressDoubleBarLog.Finalize(false);
            FormBrowse.ReloadGrid();
        }
    }
}
