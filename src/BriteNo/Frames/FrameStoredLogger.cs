/*
 * Edits one stored logger: its area, site and logger names, description, communication address and
 * automatic-download schedule, including export destination, curve set and mean interval.
 * FillControls must run first; it loads the editors from a StoredLogger and keeps working copies
 * (address, export settings, a deep copy of the curves, next run and time-selection shift) that
 * the dialogs change without touching the logger. displayControlChanges marks in yellow every
 * editor that differs from the loaded logger, but only for an existing logger once loading is
 * done. ValidateValues should run before UpdateValues, because it parses the typed address into
 * the address field that UpdateValues then writes back together with the other values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DevExpress.XtraEditors;
using BriteNo.EvaluationNew;
using System.Xml.Serialization;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.LookAndFeel;

namespace BriteNo.Frames
{
    public partial class FrameStoredLogger : XtraUserControl
    {
        /// <summary>
        /// These characters are stripped from stored area, site and logger names on load and
        /// blocked while typing. The names also become folder names in the default export path, and
        /// Windows does not allow these characters in file names.
        /// </summary>
        private char[] pathForbiddenChars = new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };

        /// <summary>
        /// Loaded logger and baseline for change highlighting. EnableChanges and TaskTimingChanged
        /// dereference it, so FillControls has to be called before them.
        /// </summary>
        private StoredLogger logger;
        /// <summary>
        /// Working address. It is set on load, by the address dialog, by logger selection and by
        /// ValidateValues parsing the typed text, and is written back only in UpdateValues.
        /// </summary>
        private LoggerAddress address;
        /// <summary>
        /// Working export settings. The destination dialog replaces this only when confirmed, and
        /// it is written to the logger only when export is checked.
        /// </summary>
        private StoredExportSettings export;
        /// <summary>
        /// Working curve set. It is a deep copy, so changes made in the curve and resolution
        /// dialogs stay off logger.Curves until UpdateValues assigns it.
        /// </summary>
        private EvaluationContainerOffline curves;
        /// <summary>
        /// True for a logger that is not yet stored. Area, site and logger are editable only then,
        /// and change highlighting is off.
        /// </summary>
        private bool isNew;
        /// <summary>
        /// Kept false during FillControls so that change events raised while the editors are being
        /// filled do not highlight anything against a half-loaded state.
        /// </summary>
        private bool isLoaded;
        /// <summary>
        /// Mean-interval text captured at load, and again on save when exporting. It is the
        /// baseline for highlighting the mean-interval editor.
        /// </summary>
        private string meanInterval;
        private DateTime? nextRun;
        /// <summary>
        /// Time from the lower bound of the curves' time selection to the next run.
        /// MoveTimeSelection keeps this distance. Example: next run 10:00 and lower bound 08:00
        /// give a shift of 2 h.
        /// </summary>
        private TimeSpan? timeSelectionShift;

        public FrameStoredLogger()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disabling reloads every editor from the logger, so any unsaved edits are dropped. Area,
        /// site, logger and the select button stay disabled for an existing logger whatever enable
        /// is. Each schedule editor also needs auto-download checked. The password editor also
        /// needs its own checkbox, and the export editors need export checked.
        /// </summary>
        public void EnableChanges(bool enable)
        {
            if (!enable) FillControls(logger, isNew);
            textEditArea.Enabled = !isNew ? false : enable;
            textEditSite.Enabled = !isNew ? false : enable;
            textEditLogger.Enabled = !isNew ? false : enable;
            simpleButtonSelectLogger.Enabled = !isNew ? false : enable;
            simpleButtonSelectAddress.Enabled = enable;
            textEditDescription.Enabled = enable;
            buttonEditCommunicationInterface.Enabled = enable;
            checkEditAutoDownload.Enabled = enable;
            checkEditDownloadActive.Enabled = enable && checkEditAutoDownload.Checked;
            checkEditDownloadDetailed.Enabled = enable && checkEditAutoDownload.Checked;
            checkEditDeleteAfterDownload.Enabled = enable && checkEditAutoDownload.Checked;
            checkEditUseDownloadPassword.Enabled = enable && checkEditAutoDownload.Checked;
            textEditDownloadPassword.Enabled = enable && checkEditUseDownloadPassword.Checked && checkEditAutoDownload.Checked;
            dateEditStart.Enabled = enable && checkEditAutoDownload.Checked;
            dateEditEnd.Enabled = enable && checkEditAutoDownload.Checked;
            spinEditInterval.Enabled = enable && checkEditAutoDownload.Checked;
            comboBoxEditIntervalUnits.Enabled = enable && checkEditAutoDownload.Checked;
            checkEditExportData.Enabled = enable && checkEditAutoDownload.Checked;
            buttonEditDownloadDestination.Enabled = enable && checkEditExportData.Checked && checkEditAutoDownload.Checked;
            buttonEditCurves.Enabled = enable && checkEditExportData.Checked && checkEditAutoDownload.Checked;
            // The mean-interval dialog builds its container from the current curves, so the editor
            // stays off while there are none.
            buttonEditMeanInterval.Enabled = enable && checkEditExportData.Checked && checkEditAutoDownload.Checked && curves != null;
            // After re-enabling, the highlighting is recomputed for the current editor values.
            if (enable) displayControlChanges(this, null);
        }

        /// <summary>
        /// Loads the logger into the working fields and then into the editors. The fields are set
        /// first because handlers raised by the editor assignments read them.
        /// </summary>
        public void FillControls(StoredLogger logger, bool isNew)
        {
            isLoaded = false;
            this.logger = logger;
            this.isNew = isNew;
            address = logger.Address;
            export = logger.Destination;
            nextRun = logger.NextAutoDownloadRun;
            timeSelectionShift = logger.TimeSelectionShift;
            // The copy is made before the start, end, interval and unit editors are assigned.
            // Those assignments can raise TaskTimingChanged, which recomputes nextRun and may move
            // the time selection, and any such move lands on the copy.
            curves = CreateCopy(logger.Curves);
            // Stored names are passed through the same character filter as typing. A null name
            // stays null.
            textEditArea.Text = correctPathString(logger.Area);
            textEditArea.Enabled = isNew;
            textEditSite.Text = correctPathString(logger.Site);
            textEditSite.Enabled = isNew;
            textEditLogger.Text = correctPathString(logger.Logger);
            textEditLogger.Enabled = isNew;
            simpleButtonSelectLogger.Enabled = isNew;
            textEditDescription.Text = logger.Comment;
            if (address == null) buttonEditCommunicationInterface.Text = "";
            else buttonEditCommunicationInterface.Text = address.ToString();
            checkEditAutoDownload.Checked = logger.AutoDownloadSettings != null;
            // CheckedChanged fires only when the value changes, so the handler is called directly
            // to set the group and export enabling even when the check keeps its value. The same
            // applies to the calls after the password and export checks.
            checkEditAutoDownload_CheckedChanged(checkEditAutoDownload, null);
            checkEditDownloadActive.Checked = logger.DownloadActive;
            checkEditDownloadDetailed.Checked = logger.DownloadDetailedData;
            checkEditDeleteAfterDownload.Checked = logger.DeleteAfterDownload;
            checkEditUseDownloadPassword.Checked = logger.UseDownloadPassword;
            checkEditUseDownloadPassword_CheckedChanged(checkEditUseDownloadPassword, null);
            textEditDownloadPassword.Text = logger.DownloadPassword;
            dateEditStart.EditValue = logger.StartTime;
            dateEditEnd.EditValue = logger.EndTime;
            // A stored interval of zero or less is shown as 1, the spin editor's minimum; the
            // editor allows 1 to 30.
            if ((logger.Interval != null) && ((logger.Interval <= 0) || (logger.Interval == null))) spinEditInterval.Value = 1;
            else spinEditInterval.EditValue = logger.Interval;
            // A null unit shows no selection (-1), which ValidateValues rejects while
            // auto-download is on.
            comboBoxEditIntervalUnits.SelectedIndex = logger.IntervalUnit == null ? -1 : (int)logger.IntervalUnit;
            textEditNextRun.Text = logger.NextAutoDownloadRun == null ? "" : logger.NextAutoDownloadRun.Value.ToString("dd.MM.yyyy HH:mm:ss");
            checkEditExportData.Checked = logger.ExportData;
            checkEditExportData_CheckedChanged(checkEditExportData, null);
            if (export == null) buttonEditDownloadDestination.Text = "";
            else buttonEditDownloadDestination.Text = export.ToString();
            if (curves == null) buttonEditCurves.Text = "";
            else buttonEditCurves.Text = curves.ToString();
            // The displayed mean interval becomes the baseline for highlighting.
            meanInterval = MeanIntervalToString();
            buttonEditMeanInterval.Text = meanInterval;
            // From here on, edits are highlighted.
            isLoaded = true;
        }

        /// <summary>
        /// Makes a deep copy by serializing to XML in memory and reading it back. Null gives null.
        /// RootDataPath, each channel's Logger and each evaluation's Channels are then taken from
        /// the source, so they refer to the same objects as the source, not to deserialized ones.
        /// The loops pair elements by index, so the copy's Loggers, Channels and Evaluations must
        /// line up with the source. ClearModified makes the fresh copy count as unchanged in the
        /// highlighting.
        /// </summary>
        private EvaluationContainerOffline CreateCopy(EvaluationContainerOffline aCurves)
        {
            if (aCurves == null) return null;
            XmlSerializer ser = new XmlSerializer(typeof(EvaluationContainerOffline));
            MemoryStream stream = new MemoryStream();
            ser.Serialize(stream, aCurves);
            stream.Seek(0, SeekOrigin.Begin);
            EvaluationContainerOffline copy = (EvaluationContainerOffline)ser.Deserialize(stream);
            copy.RootDataPath = aCurves.RootDataPath;
            for (int i = 0; i < copy.Loggers.Count; i++)
                for (int j = 0; j < copy.Loggers[i].Channels.Count; j++)
                    copy.Loggers[i].Channels[j].Logger = aCurves.Loggers[i].Channels[j].Logger;
            for (int i = 0; i < copy.Evaluations.Count; i++)
                copy.Evaluations[i].Channels = aCurves.Evaluations[i].Channels;
            copy.ClearModified();
            stream.Close();
            return copy;
        }

        /// <summary>
        /// Writes editors and working fields into the logger. Names and comment are trimmed. When
        /// auto-download is off the settings become null; otherwise a new StoredAutoDownload
        /// replaces any old one on each call. The password is assigned only while its check is on.
        /// Destination, curves and shift are assigned only when export is checked.
        /// </summary>
        public void UpdateValues(StoredLogger logger)
        {
            logger.Area = textEditArea.Text.Trim();
            logger.Site = textEditSite.Text.Trim();
            logger.Logger = textEditLogger.Text.Trim();
            logger.Comment = textEditDescription.Text.Trim();
            logger.Address = address;
            if (!checkEditAutoDownload.Checked) logger.AutoDownloadSettings = null;
            else
            {
                logger.AutoDownloadSettings = new StoredAutoDownload();
                logger.AutoDownloadSettings.DownloadActive = checkEditDownloadActive.Checked;
                logger.AutoDownloadSettings.DownloadDetailedData = checkEditDownloadDetailed.Checked;
                logger.AutoDownloadSettings.DeleteAfterDownload = checkEditDeleteAfterDownload.Checked;
                logger.AutoDownloadSettings.UseDownloadPassword = checkEditUseDownloadPassword.Checked;
                if (checkEditUseDownloadPassword.Checked) logger.AutoDownloadSettings.DownloadPassword = textEditDownloadPassword.Text;
                logger.AutoDownloadSettings.ExportData = checkEditExportData.Checked;
                logger.AutoDownloadSettings.StartTime = dateEditStart.DateTime;
                logger.AutoDownloadSettings.EndTime = dateEditEnd.DateTime;
                logger.AutoDownloadSettings.Interval = (int)spinEditInterval.Value;
                // With no unit selected, index 0 is chosen and also shown in the combo box. That
                // assignment raises TaskTimingChanged.
                if (comboBoxEditIntervalUnits.SelectedIndex < 0) comboBoxEditIntervalUnits.SelectedIndex = 0;
                logger.AutoDownloadSettings.IntervalUnit = (IntervalUnit)comboBoxEditIntervalUnits.SelectedIndex;
                // The next run is computed from the current time by the logger itself, once the
                // schedule fields above are in place.
                logger.NextAutoDownloadRun = logger.GetNextAutoDownload(DateTime.Now);
                if (checkEditExportData.Checked)
                {
                    logger.AutoDownloadSettings.Destination = export;
                    logger.AutoDownloadSettings.Curves = curves;
                    logger.TimeSelectionShift = timeSelectionShift;
                    meanInterval = buttonEditMeanInterval.Text;
                }
                // Moved once the curves and shift are assigned, so that the window follows the new
                // next run.
                logger.MoveTimeSelection();
                // After saving, the working curves no longer count as modified, so the curves
                // editor loses its highlight.
                if (curves != null) curves.ClearModified();
            }
        }

        /// <summary>
        /// Runs every check, including the auto-download schedule and export.
        /// </summary>
        public bool ValidateValues()
        {
            return ValidateValues(true);
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, which shows a message,
        /// focuses the editor concerned and returns false. Identity checks, including the
        /// uniqueness test against stored loggers, run only for a new logger. With checkAll false,
        /// as Evaluate and the curves button use, only identity is checked. With auto-download off,
        /// nothing further is checked.
        /// </summary>
        public bool ValidateValues(bool checkAll)
        {
            // Commits any pending editor input before the values are read.
            this.Validate();
            if (isNew)
            {
                if (textEditArea.Text.Trim() == "")
                {
                    XtraMessageBox.Show(this.FindForm(),
                        BriteNo.Properties.Resources.ErrorAreaIsEmpty,
                        BriteNo.Properties.Resources.Error,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textEditArea.Focus();
                    return false;
                }
                if (textEditSite.Text.Trim() == "")
                {
                    XtraMessageBox.Show(this.FindForm(),
                        BriteNo.Properties.Resources.ErrorSiteIsEmpty,
                        BriteNo.Properties.Resources.Error,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textEditSite.Focus();
                    return false;
                }
                if (textEditLogger.Text.Trim() == "")
                {
                    XtraMessageBox.Show(this.FindForm(),
                        BriteNo.Properties.Resources.LoggerIDIsEmpty,
                        BriteNo.Properties.Resources.Error,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textEditLogger.Focus();
                    return false;
                }
                if (StoredLoggers.Exists(textEditArea.Text.Trim(), textEditSite.Text.Trim(), textEditLogger.Text.Trim()))
                {
                    XtraMessageBox.Show(this.FindForm(),
                        BriteNo.Properties.Resources.LoggerAlreadyExists,
                        BriteNo.Properties.Resources.Error,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            if (!checkAll) return true;
            if (!checkEditAutoDownload.Checked) return true;
            string addressStr = buttonEditCommunicationInterface.Text.Trim();
            if (addressStr == "")
            {
                XtraMessageBox.Show(this.FindForm(),
                    BriteNo.Properties.Resources.LoggerAddressNotDefined,
                    BriteNo.Properties.Resources.Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                buttonEditCommunicationInterface.Focus();
                return false;
            }
            // A null result means the typed text could not be parsed into an address.
            LoggerAddress address = LoggerAddress.Create(addressStr);
            if (address == null)
            {
                XtraMessageBox.Show(this.FindForm(),
                    BriteNo.Properties.Resources.LoggerAddressNotValid,
                    BriteNo.Properties.Resources.Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                buttonEditCommunicationInterface.Focus();
                return false;
            }
            // On success the parsed address replaces the working one, so typed text reaches
            // UpdateValues.
            this.address = address;
            if (dateEditStart.EditValue == null)
            {
                XtraMessageBox.Show(this.FindForm(),
                    BriteNo.Properties.Resources.StartTimeIsEmpty,
                    BriteNo.Properties.Resources.Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                dateEditStart.Focus();
                return false;
            }
            if (dateEditEnd.EditValue == null)
            {
                XtraMessageBox.Show(this.FindForm(),
                    BriteNo.Properties.Resources.EndTimeIsEmpty,
                    BriteNo.Properties.Resources.Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                dateEditEnd.Focus();
                return false;
            }
            if (spinEditInterval.EditValue == null)
            {
                XtraMessageBox.Show(this.FindForm(),
                    BriteNo.Properties.Resources.IntervalIsEmpty,
                    BriteNo.Properties.Resources.Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                spinEditInterval.Focus();
                return false;
            }
            if (comboBoxEditIntervalUnits.SelectedIndex == -1)
            {
                XtraMessageBox.Show(this.FindForm(),
                    BriteNo.Properties.Resources.IntervalUnitNotSelected,
                    BriteNo.Properties.Resources.Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                comboBoxEditIntervalUnits.Focus();
                return false;
            }
            if (checkEditExportData.Checked)
            {
                if (export == null)
                {
                    XtraMessageBox.Show(this.FindForm(),
                        BriteNo.Properties.Resources.DestinationFfileNotDefined,
                        BriteNo.Properties.Resources.Error,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    buttonEditDownloadDestination.Focus();
                    return false;
                }
                // Only the folder of the export file has to exist; the file itself may be new.
                if (!Directory.Exists(Path.GetDirectoryName(export.FileName)))
                {
                    XtraMessageBox.Show(this.FindForm(),
                        BriteNo.Properties.Resources.DestinationDirectoryNotExists,
                        BriteNo.Properties.Resources.Error,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    buttonEditDownloadDestination.Focus();
                    return false;
                }
                if (curves == null)
                {
                    XtraMessageBox.Show(this.FindForm(),
                        BriteNo.Properties.Resources.CurvesExportNotDefined,
                        BriteNo.Properties.Resources.Error,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    buttonEditCurves.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Opens an offline chart. Without a curve set, the logger row is loaded and evaluated over
        /// all of its data; if no row is found, nothing opens. With a curve set, the working copy
        /// is evaluated. Any exception is shown as a message box.
        /// </summary>
        public void Evaluate()
        {
            try
            {
                if (ValidateValues(false))
                {
                    if (curves == null) 
                    {
                        LoggerRow logger = FrameLoggerList.LoadLogger(textEditArea.Text.Trim(), textEditSite.Text.Trim(), textEditLogger.Text.Trim());
                        if (logger != null)
                        {
                            List<LoggerRow> loggers = new List<LoggerRow>();
                            loggers.Add(logger);
                            FormChart form = FormChart.CreateOffline(this.FindForm());
                            if (form.PrepareEvalOffline(loggers, EvaluationContainerOffline.TimeSelectionType.All, null))
                            {
                                form.EvaluateOffline(this.FindForm());
                            }
                        }
                    }
                    else 
                    {
                        FormChart form = FormChart.CreateOffline(this.FindForm());
                        form.EvaluateOffline(this.FindForm(), curves);
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this.FindForm(), ex.Message, BriteNo.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void Export()
        {
            // Exports the whole layout, labels and editors, through the grid export dialog under
            // the name "logger".
            DialogExportGridWysiwyg.Execute(layoutControl, "logger");
        }

        public void Print()
        {
            // Shows a print preview of the layout control, using this control's look and feel; the
            // designer sets the link to landscape.
            printableComponentLink.ShowRibbonPreview(new UserLookAndFeel(this));
        }

        /// <summary>
        /// First resets every editor to its default colour, then paints yellow each one whose value
        /// differs from the logger, but only for an existing logger that has finished loading. Null
        /// stored strings compare as empty text. The password is compared only while its check is
        /// on; destination, curves and mean interval only while export is checked. Example: stored
        /// interval 5 and spin 5 gives no highlight, spin 6 gives yellow.
        /// </summary>
        private void displayControlChanges(object sender, EventArgs e)
        {
            textEditDescription.BackColor = SystemColors.Window;
            buttonEditCommunicationInterface.BackColor = SystemColors.Window;
            checkEditAutoDownload.BackColor = Color.Transparent;
            checkEditDownloadActive.BackColor = Color.Transparent;
            checkEditDownloadDetailed.BackColor = Color.Transparent;
            checkEditDeleteAfterDownload.BackColor = Color.Transparent;
            checkEditUseDownloadPassword.BackColor = Color.Transparent;
            textEditDownloadPassword.BackColor = SystemColors.Window;
            checkEditExportData.BackColor = Color.Transparent;
            buttonEditDownloadDestination.BackColor = SystemColors.Window;
            buttonEditCurves.BackColor = SystemColors.Window;
            buttonEditMeanInterval.BackColor = SystemColors.Window;
            dateEditStart.BackColor = SystemColors.Window;
            dateEditEnd.BackColor = SystemColors.Window;
            spinEditInterval.BackColor = SystemColors.Window;
            comboBoxEditIntervalUnits.BackColor = SystemColors.Window;
            if (!isNew && isLoaded)
            {
                if (textEditDescription.Text != (logger.Comment == null ? "" : logger.Comment))
                    textEditDescription.BackColor = Color.Yellow;
                if (buttonEditCommunicationInterface.Text != (logger.Address == null ? "" : logger.Address.ToString()))
                    buttonEditCommunicationInterface.BackColor = Color.Yellow;
                if (checkEditAutoDownload.Checked != (logger.AutoDownloadSettings != null))
                    checkEditAutoDownload.BackColor = Color.Yellow;
                if (checkEditDownloadActive.Checked != logger.DownloadActive)
                    checkEditDownloadActive.BackColor = Color.Yellow;
                if (checkEditDownloadDetailed.Checked != logger.DownloadDetailedData)
                    checkEditDownloadDetailed.BackColor = Color.Yellow;
                if (checkEditDeleteAfterDownload.Checked != logger.DeleteAfterDownload)
                    checkEditDeleteAfterDownload.BackColor = Color.Yellow;
                if (checkEditUseDownloadPassword.Checked != logger.UseDownloadPassword)
                    checkEditUseDownloadPassword.BackColor = Color.Yellow;
                if (checkEditUseDownloadPassword.Checked)
                {
                    if (textEditDownloadPassword.Text != (logger.DownloadPassword == null ? "" : logger.DownloadPassword))
                        textEditDownloadPassword.BackColor = Color.Yellow;
                }
                // An empty editor maps to null, so it equals a null stored time instead of being
                // read as a default date.
                DateTime? st = dateEditStart.EditValue == null ? (DateTime?)null : dateEditStart.DateTime;
                if (st != logger.StartTime)
                    dateEditStart.BackColor = Color.Yellow;
                DateTime? et = dateEditEnd.EditValue == null ? (DateTime?)null : dateEditEnd.DateTime;
                if (et != logger.EndTime)
                    dateEditEnd.BackColor = Color.Yellow;
                int? iv = spinEditInterval.EditValue == null ? (int?)null : (int)spinEditInterval.Value;
                if (iv != logger.Interval)
                    spinEditInterval.BackColor = Color.Yellow;
                if (comboBoxEditIntervalUnits.SelectedIndex != (logger.IntervalUnit == null ? -1 : (int)logger.IntervalUnit))
                    comboBoxEditIntervalUnits.BackColor = Color.Yellow;
                if (checkEditExportData.Checked != logger.ExportData)
                    checkEditExportData.BackColor = Color.Yellow;
                if (checkEditExportData.Checked)
                {
                    if (logger.Destination != null)
                    {
                        // The destinations are compared with StoredExportSettings.Equals.
                        if (!logger.Destination.Equals(export)) buttonEditDownloadDestination.BackColor = Color.Yellow;
                    }
                    else
                    {
                        if (export != null) buttonEditDownloadDestination.BackColor = Color.Yellow;
                    }
                    // Yellow when curves were added, removed, or changed since the copy was made
                    // or last cleared.
                    if (((curves == null) && (logger.Curves != null)) ||
                        ((curves != null) && ((logger.Curves == null) || curves.IsModified)))
                        buttonEditCurves.BackColor = Color.Yellow;
                    // Compared with the mean-interval text captured at load or save.
                    if (buttonEditMeanInterval.Text != meanInterval)
                        buttonEditMeanInterval.BackColor = Color.Yellow;
                }
            }
        }
       
        /// <summary>
        /// The password editor follows its checkbox, and the highlighting is then refreshed.
        /// </summary>
        private void checkEditUseDownloadPassword_CheckedChanged(object sender, EventArgs e)
        {
            textEditDownloadPassword.Enabled = checkEditUseDownloadPassword.Checked;
            displayControlChanges(sender, e);
        }

        /// <summary>
        /// The destination and curves editors follow the export check. The mean-interval editor
        /// also needs a curve set.
        /// </summary>
        private void checkEditExportData_CheckedChanged(object sender, EventArgs e)
        {
            bool enabled = checkEditExportData.Checked;
            buttonEditDownloadDestination.Enabled = enabled;
            buttonEditCurves.Enabled = enabled;
            buttonEditMeanInterval.Enabled = enabled && (curves != null);
            displayControlChanges(sender, e);
        }

        private void buttonEditCommunicationInterface_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
        }

        /// <summary>
        /// The dialog starts from the working address. A null result leaves address and text
        /// unchanged.
        /// </summary>
        private void simpleButtonSelectAddress_Click(object sender, EventArgs e)
        {
            LoggerAddress newAddress = DialogLoggerAddress.Execute(this.FindForm(), address);
            if (newAddress != null)
            {
                address = newAddress;
                buttonEditCommunicationInterface.Text = address.ToString();
                displayControlChanges(buttonEditCommunicationInterface, null);
            }
        }

        private void textEditComment_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// An existing destination is edited through a new StoredExportSettings built from it, so
        /// cancelling leaves export as it was. A new one defaults to
        /// DataPath\Area\Site\Logger\export.txt, using the loaded logger's names (not the edited
        /// text) and stopping at the first empty part. Example: Area "A" and empty Site give
        /// DataPath\A\export.txt. Errors are shown as a message box.
        /// </summary>
        private void buttonEditDownloadDestination_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                StoredExportSettings exportSettings;
                if (export != null)
                    exportSettings = new StoredExportSettings(export);
                else
                {
                    exportSettings = new StoredExportSettings();
                    exportSettings.FileName = ApplicationOptions.DataPath;
                    if (logger != null && !string.IsNullOrEmpty(logger.Area))
                    {
                        exportSettings.FileName = Path.Combine(exportSettings.FileName, logger.Area);
                        if (!string.IsNullOrEmpty(logger.Site))
                        {
                            exportSettings.FileName = Path.Combine(exportSettings.FileName, logger.Site);
                            if (!string.IsNullOrEmpty(logger.Logger))
                            {
                                exportSettings.FileName = Path.Combine(exportSettings.FileName, logger.Logger);
                            }
                        }
                    }
                    exportSettings.FileName = Path.Combine(exportSettings.FileName, "export.txt");
                }
                if (DialogExportGridWysiwyg.Execute(exportSettings, true))
                {
                    export = exportSettings;
                    buttonEditDownloadDestination.Text = export.FileName;
                    displayControlChanges(buttonEditDownloadDestination, null);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this.FindForm(), ex.Message, BriteNo.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills area, site and logger from the selection dialog. The address is replaced only when
        /// the dialog returns one.
        /// </summary>
        private void simpleButtonSelectLogger_Click(object sender, EventArgs e)
        {
            string area = textEditArea.Text.Trim();
            string site = textEditSite.Text.Trim();
            string loggerID = textEditLogger.Text.Trim();
            LoggerAddress address;
            if (DialogSelectLogger.Execute(ref area, ref site, ref loggerID, out address))
            {
                textEditArea.Text = area;
                textEditSite.Text = site;
                textEditLogger.Text = loggerID;
                if (address != null)
                {
                    this.address = address;
                    buttonEditCommunicationInterface.Text = address.ToString();
                }
            }
        }

        /// <summary>
        /// Needs a valid identity first. Without a working curve set, a default one is built with a
        /// basic evaluation for each non-empty channel (up to four) of the logger row, using the
        /// quick-evaluation type. The display interval and mean interval are set up only when
        /// InitUnits succeeds. Errors are shown as a message box.
        /// </summary>
        private void buttonEditCurves_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (ValidateValues(false))
                {
                    string area = textEditArea.Text.Trim();
                    string site = textEditSite.Text.Trim();
                    string loggerID = textEditLogger.Text.Trim();
                    // The dialog works on this local reference, and the field is assigned only
                    // when the dialog is confirmed.
                    EvaluationContainerOffline curves = this.curves;
                    if (curves == null)
                    {
                        curves = new EvaluationContainerOffline(ApplicationOptions.DataPath);
                        LoggerRow logger = FrameLoggerList.LoadLogger(area, site, loggerID);
                        if (logger != null)
                        {
                            if (!String.IsNullOrEmpty(logger.Channel1)) curves.AddBasicEvaluationOffline(
                                logger.Area, logger.Site, logger.LoggerID,
                                logger.Channel1, ApplicationOptions.QuickEvaluation.BasicType);
                            if (!String.IsNullOrEmpty(logger.Channel2)) curves.AddBasicEvaluationOffline(
                                logger.Area, logger.Site, logger.LoggerID,
                                logger.Channel2, ApplicationOptions.QuickEvaluation.BasicType);
                            if (!String.IsNullOrEmpty(logger.Channel3)) curves.AddBasicEvaluationOffline(
                                logger.Area, logger.Site, logger.LoggerID,
                                logger.Channel3, ApplicationOptions.QuickEvaluation.BasicType);
                            if (!String.IsNullOrEmpty(logger.Channel4)) curves.AddBasicEvaluationOffline(
                                logger.Area, logger.Site, logger.LoggerID,
                                logger.Channel4, ApplicationOptions.QuickEvaluation.BasicType);
                            curves.BuildAfterLoad();
                            if (curves.InitUnits(this.FindForm()))
                            {
                                curves.InitDisplayInterval(DateTime.Now);
                                curves.UpdateMeanInterval();
                            }
                        }
                    }
                    if (DialogCombinationOffline.Execute(ref curves, true, area, site, loggerID))
                    {
                        this.curves = curves;
                        // The shift is recaptured from the new selection and the current next run,
                        // so later schedule edits move the selection relative to it.
                        timeSelectionShift = ResetTimeSelectionShift();
                        buttonEditCurves.Text = this.curves.ToString();
                        buttonEditMeanInterval.Text = MeanIntervalToString();
                        // Enabled directly, because a curve set now exists.
                        buttonEditMeanInterval.Enabled = true;
                        displayControlChanges(buttonEditCurves, null);
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this.FindForm(), ex.Message, BriteNo.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Returns the string without forbidden characters. Example: "A/B:C" becomes "ABC". Null
        /// stays null.
        /// </summary>
        private string correctPathString(string pathString)
        {
            if (pathString == null) return null;
            string tmp = "";
            foreach (char ch in pathString)
            {
                if (Array.IndexOf<char>(pathForbiddenChars, ch) == -1) tmp += ch;
            }
            return tmp;
        }

        private void textEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting KeyChar to '\0' drops the keystroke.
            if (Array.IndexOf<char>(pathForbiddenChars, e.KeyChar) >= 0)
                e.KeyChar = '\0';
        }

        /// <summary>
        /// Enables or disables the whole auto-download group and re-applies the export-dependent
        /// enabling.
        /// </summary>
        private void checkEditAutoDownload_CheckedChanged(object sender, EventArgs e)
        {
            layoutControlGroupAutoDownload.Enabled = checkEditAutoDownload.Checked;
            checkEditExportData_CheckedChanged(null, null);
            displayControlChanges(sender, e);
        }

        private void buttonEditMeanInterval_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                // The dialog edits a new container built from the current curves, so cancelling
                // keeps the working set unchanged.
                EvaluationContainerOffline curves = new EvaluationContainerOffline(this.curves);
                if (DialogResolution.Execute(curves))
                {
                    this.curves = curves;
                    // The mean interval is recomputed after the resolution change, before its text
                    // is shown.
                    this.curves.UpdateMeanInterval();
                    buttonEditMeanInterval.Text = MeanIntervalToString();
                    displayControlChanges(sender, e);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this.FindForm(), ex.Message, BriteNo.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Empty without curves. If every evaluation uses all values, the all-values label is
        /// shown; otherwise the automatic label or the numeric mean interval.
        /// </summary>
        private string MeanIntervalToString()
        {
            if (curves == null) return "";
            if (areActiveOnlyAllValues()) return BriteNo.Properties.Resources.EvaluationAllValues;
            if (curves.AutomaticMeanInterval) return BriteNo.Properties.Resources.MeanIntervalAutomatic;
            else return curves.MeanInterval.ToString();
        }

        /// <summary>
        /// True when every evaluation from GetEvaluations(true) uses all values, and also when
        /// there are none. False without curves.
        /// </summary>
        private bool areActiveOnlyAllValues()
        {
            if (curves == null) return false;
            Evaluation[] evals = curves.GetEvaluations(true);
            foreach (Evaluation eval in evals)
                if (!eval.IsAllValues) return false;
            return true;
        }

        /// <summary>
        /// Wired to the EditValueChanged of start, end, interval and unit. The next run is computed
        /// from the logger's last run and the edited values, with no end when the end editor is
        /// empty and no run while the start editor is empty, and the time selection is then moved
        /// to follow it.
        /// </summary>
        private void TaskTimingChanged(object sender, EventArgs e)
        {
            // The last run comes from the loaded logger, so this handler needs FillControls to
            // have run.
            nextRun = StoredLogger.GetNextAutoDownload(
                logger.LastAutoDownloadRun, (DateTime?)dateEditStart.EditValue, (DateTime?)dateEditEnd.EditValue,
                (int)spinEditInterval.Value, (IntervalUnit)comboBoxEditIntervalUnits.SelectedIndex);
            textEditNextRun.Text = nextRun == null ? "" : nextRun.Value.ToString("dd.MM.yyyy HH:mm:ss");
            // The time selection follows the new next run.
            MoveTimeSelection();
            displayControlChanges(sender, e);
        }

        /// <summary>
        /// Returns next run minus the selection's lower bound, or null unless there are curves with
        /// a Selection-type time selection and a next run. Example: next run 06:00 and lower bound
        /// 02:00 give 4 h.
        /// </summary>
        private TimeSpan? ResetTimeSelectionShift()
        {
            if ((curves != null) &&
                (curves.TimeSelection == EvaluationContainerOffline.TimeSelectionType.Selection) &&
                (nextRun != null))
                return nextRun.Value - curves.TimeSelectionBounds.LowerBound;
            else
                return null;
        }

        /// <summary>
        /// Places the lower bound the stored shift before the next run and keeps the selection's
        /// length. Example: shift 4 h, length 2 h and next run 08:00 give bounds 04:00 to 06:00.
        /// Nothing moves without curves, a Selection-type selection, a next run and a shift.
        /// </summary>
        private void MoveTimeSelection()
        {
            if ((curves != null) &&
                (curves.TimeSelection == EvaluationContainerOffline.TimeSelectionType.Selection) &&
                (nextRun != null) && (timeSelectionShift != null))
            {
                // The length is read before the lower bound changes, since changing the bound
                // first would change the length.
                TimeSpan interval = curves.TimeSelectionBounds.Length;
                curves.TimeSelectionBounds.LowerBound = nextRun.Value - timeSelectionShift.Value;
                curves.TimeSelectionBounds.UpperBound = curves.TimeSelectionBounds.LowerBound + interval;
                // The curves editor text is rebuilt from the moved container.
                buttonEditCurves.Text = curves.ToString();
            }
        }
    }
}
