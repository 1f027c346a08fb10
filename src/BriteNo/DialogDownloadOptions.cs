/*
 * Shows a modal dialog with a logger's saved data range at detailed, hourly and daily resolution,
 * and lets the user edit the target area, site and logger ID and choose among the download
 * options. Execute builds the form, assigns Logger (which fills every field), shows it and reads
 * results back only after OK. The OK handler asks once for each confirmation, keeping the answers
 * in two flags. When Overwrite is not ticked, it compares the channel headers of the target's last
 * detailed file with the logger's channel records before it closes the form.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;

namespace BriteNo
{
    /// <summary>
    /// Displays settings (dates etc) for download
    /// </summary>
    public partial class DialogDownloadOptions : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Record passed in through the Logger setter. The getter replaces it with a clone when the
        /// target fields were edited, so the caller's object keeps its original area, site and ID.
        /// </summary>
        LoggerRecord _Logger;
        /// <summary>
        /// Set only after a Yes, so pressing OK again in the same dialog does not repeat the delete
        /// question.
        /// </summary>
        bool _DeleteLoggerDataAnswered;
        /// <summary>
        /// Set only after a Yes to the overwrite question.
        /// </summary>
        bool _OverwriteTargetDirAnswered;
        /// <summary>
        /// Filled by CheckChannelConsent with the last unit mismatch it found; empty when the file
        /// has none. It is inserted into the error text shown by the OK handler.
        /// </summary>
        string _SettingDifferenceDescr;

        public LoggerRecord Logger { 
            get
            {
                // A clone is made only when a text box differs from the stored record. Later reads
                // with unchanged text return that same clone.
                if (Area != _Logger.Area || Site != _Logger.Site || LoggerID != _Logger.LoggerID)
                {
                    LoggerRecord logger=_Logger.Clone();
                    logger.Area=Area;
                    logger.Site=Site;
                    logger.LoggerID=LoggerID;
                    _Logger=logger;
                }
                return _Logger;
            }
            set
            {
                _Logger = value;

                // The hourly values truncate to the hour and the daily values to midnight. For
                // example, a first value saved at 14:37:12 shows 14:00:00 as hourly start and
                // 00:00:00 of that day as daily start. The end values are truncated the same way,
                // so they can lie before the detailed end.
                DateTime firstValueSaved = value.FirstValueSaved;
                DateTime lastValueSaved = value.LastValueSaved;
                textEditDetailedStart.Text = firstValueSaved.ToString();
                textEditDetailedEnd.Text = lastValueSaved.ToString();

                textEditHourlyStart.Text = new DateTime(
                    firstValueSaved.Year,
                    firstValueSaved.Month,
                    firstValueSaved.Day,
                    firstValueSaved.Hour,
                    0, 0
                    ).ToString();

                textEditHourlyEnd.Text = new DateTime(
                    lastValueSaved.Year,
                    lastValueSaved.Month,
                    lastValueSaved.Day,
                    lastValueSaved.Hour,
                    0, 0
                    ).ToString();

                textEditDailyStart.Text = firstValueSaved.Date.ToString();
                textEditDailyEnd.Text = lastValueSaved.Date.ToString();

                textEditArea.Text = value.Area;
                textEditSite.Text = value.Site;
                textEditLogger.Text = value.LoggerID;
            }
        }

        public bool StatisticalValuesOnly { 
            get 
            {
                // Unboxes the edit value of the selected radio item. The item values come from the
                // form's resources.
                return (bool)radioGroupDownload.EditValue;
            }
        } 

        public string Area
        {
            get
            {
                return textEditArea.Text;
            }
        }

        public string Site
        {
            get
            {
                return textEditSite.Text;
            }
        }

        public string LoggerID
        {
            get
            {
                return textEditLogger.Text;
            }
        }

        public bool DeleteLoggerData {
            get
            {
                return checkEditDeleteData.Checked;
            }
        }

        public bool OverwriteTargetDirectory { 
            get
            {
                return checkEditOverwrite.Checked;
            }
            set
            {
                checkEditOverwrite.Checked = value;
            }
        }

        /// <summary>
        /// aLogger changes only on OK. Each out flag is false unless OK was pressed and its option
        /// was chosen.
        /// </summary>
        public static bool Execute(IWin32Window aOwner, ref LoggerRecord aLogger, out bool aStatisticalValuesOnly, out bool aDeleteLoggerData, out bool aOverwriteTargetDirectory)
        {
            using (DialogDownloadOptions d = new DialogDownloadOptions())
            {
                d.Logger = aLogger;
                // Only an OK result returns true. The chosen options and the logger, a clone when
                // the target was edited, are read before the form is disposed.
                bool ok = d.ShowDialog(aOwner) == System.Windows.Forms.DialogResult.OK;
                if (ok) aLogger = d.Logger;
                aStatisticalValuesOnly = ok && d.StatisticalValuesOnly;
                aDeleteLoggerData = ok && d.DeleteLoggerData;
                aOverwriteTargetDirectory = ok && d.OverwriteTargetDirectory;
                return ok;
            }
        }

        public DialogDownloadOptions()
        {
            InitializeComponent();
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Answering No returns without setting DialogResult, so the dialog stays open with all
            // entries kept.
            if (checkEditDeleteData.Checked && !_DeleteLoggerDataAnswered)
            {
                if (XtraMessageBox.Show(this, Properties.Resources.AreYouSureDeleteLoggerData, 
                    SelmeVia.ApplicationInfo.ApplicationName, 
                    MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                else 
                {
                    _DeleteLoggerDataAnswered = true;
                }
            }

            if (checkEditOverwrite.Checked)
            {
                if (!_OverwriteTargetDirAnswered)
                {
                    // The question is asked only when the target directory exists and holds at
                    // least one file directly inside it. An empty or missing directory skips it
                    // and leaves the flag false.
                    string directory = LoggerDataStore.GetLoggerDirecrory(Area, Site, LoggerID);
                    if ((Directory.Exists(directory)) && (Directory.GetFiles(directory).Length > 0))
                    {
                        if (XtraMessageBox.Show(this, Properties.Resources.AreYouSureOverwriteTargetDir, 
                            SelmeVia.ApplicationInfo.ApplicationName, 
                            MessageBoxButtons.YesNo, 
                            MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return;
                        }
                        else
                        {
                            _OverwriteTargetDirAnswered = true;
                        }
                    }
                }
            }
            else //not overwriting. Then check, if the existing channels still match
            {
                // A failed check shows the mismatch and keeps the dialog open. Ticking Overwrite
                // bypasses the check.
                if (!CheckChannelConsent())
                {
                    string message = Properties.Resources.LoggerProgrammingDifferentCaption + "\r\n" +
                        _SettingDifferenceDescr + Properties.Resources.LoggerProgrammingDifferentEnding;

                    XtraMessageBox.Show(this, message, 
                        Properties.Resources.Error, 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Stop);
                    // After a channel mismatch the overwrite question stays unanswered, so
                    // ticking Overwrite and pressing OK again asks for
                    // confirmation.
                    _OverwriteTargetDirAnswered = false;
                    return;
                }    
            }

            // Only this assignment closes the form with OK.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Check, if channel settings in new detailed file (just being downloaded) match
        /// with previous channel settings.
        /// </summary>
        bool CheckChannelConsent()
        {
            // If no detailed file exists for the target, the result is true. Structural mismatches
            // return false at once and leave the description empty. Unit mismatches clear result
            // but let the loop go on.
            bool result = true;
            _SettingDifferenceDescr = "";

            string lastDetailedFile = LoggerDataStore.GetLastDetailedFileName(Area, Site, LoggerID);
            if (lastDetailedFile != null)
            {
                DataFileDetailed detailed = new DataFileDetailed(lastDetailedFile);
                // Exactly four headers are read, whatever the record count. With 2 records, a
                // non-idle header 2 returns false, while an idle header 2 ends the loop, so header
                // 3 is never examined.
                for (int i = 0; i < 4; i++)
                {
                    var channel = detailed.ChannelHeader[i];

                    //decide continuing
                    if (channel.ChannelMode != DataFileDetailedChannelMode.Idle)
                    {
                        // An active channel in the file needs a matching record.
                        if (i >= _Logger.ChannelRecords.Count)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (i >= _Logger.ChannelRecords.Count)
                        {
                            break;
                        }
                        else
                        {
                            // An idle header is allowed only against a disabled record; a disabled
                            // one skips the rest of the checks for that index.
                            var chr = _Logger.ChannelRecords[i];
                            if (chr.Enabled)
                                return false;
                            else
                                continue;
                        }
                    }

                    //check current channel
                    ChannelRecord r = _Logger.ChannelRecords[i];
                    //number mode
                    if (channel.ChannelNumberMode != r.NumberMode)
                        return false;

                    //name
                    if (string.Compare(channel.ChannelName, r.Name, true) != 0)
                        return false;

                    // After this gating, number mode and name (compared case-insensitively) must
                    // already match. Pulse channels then compare both the measurement and the
                    // display unit.
                    if (channel.ChannelMode == DataFileDetailedChannelMode.Pulse)
                    {
                        var pulse = (DataFileDetailedChannelHeaderPulse)channel;

                        if (!Unit.Compare(pulse.MeasurementUnit, r.MeasurementUnit))
                        {
                            _SettingDifferenceDescr = FrameLogger.GetSettingDescr(channel.ChannelName,
                                                                           Properties.Resources.MeasurementUnit,
                                                                            pulse.MeasurementUnit, r.MeasurementUnit);
                            result = false;
                        }

                        // When both units differ, this description replaces the one for the
                        // measurement unit.
                        if (!Unit.Compare(pulse.DisplayUnit, r.DisplayUnit))
                        {
                            _SettingDifferenceDescr = FrameLogger.GetSettingDescr(channel.ChannelName,
                                                                           Properties.Resources.DisplayUnit,
                                                                            pulse.DisplayUnit, r.DisplayUnit);
                            result = false;
                        }
                    }
                    else if (channel.ChannelMode == DataFileDetailedChannelMode.Analog)
                    {
                        // Analog channels compare only the measurement unit.
                        var analog = (DataFileDetailedChannelHeaderAnalog)channel;

                        //unit
                        if (!Unit.Compare(analog.MeasurementUnit, r.MeasurementUnit))
                        {
                            _SettingDifferenceDescr = FrameLogger.GetSettingDescr(channel.ChannelName,
                                                                           Properties.Resources.MeasurementUnit,
                                                                            analog.MeasurementUnit, r.MeasurementUnit);
                                                               
                            result = false;
                        }
                    }                   
                }

            }

            // Reached when no structural mismatch returned early. The result is false if any unit
            // differed.
            return result;
        }
    }


}
