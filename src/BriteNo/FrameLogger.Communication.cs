/*
 * Methods of the logger control that talk to a connected logger: programming edited settings,
 * reloading settings, downloading data, applying changes without a download, changing passwords,
 * editing alarms and reading or writing LCD texts. Most operations follow one sequence. They set
 * _Bussy, configure the shared FormProgressDoubleBarLog and hook its cancel button to
 * CommunicationCanceled, then point _Protocol.ProgressChanged at one of its bars. They show the
 * form, call CheckModemConnection, and run protocol calls that are logged through
 * LoggerCommunication.LogProgramming. They end with Finalize, ResetModemInactivityTimer and
 * clearing _Bussy. Edited values come from GetNewValues and are compared with _Logger. After a
 * write, the logger is read back and FillControls redisplays what the device reports.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SelmeVia;

namespace BriteNo
{
    public partial class FrameLogger : UserControl
    {
        /// <summary>
        /// Writes the edited settings to the logger, reads them back into the controls, and then
        /// offers to align the logger's LCD language with the application language. Warnings and
        /// exceptions are only logged. When no setting has changed, the user gets a message and no
        /// communication happens.
        /// </summary>
        private void Programming()
        {
            LoggerRecord logger;
            SettingChange change;
            bool checkBoxChecked;
            string question;
            MainFormSettings setting;
            char logerLanguage;
            char lcdLanguage;
            string messageBoxText;

            try
            {
                // Each early return below clears _Bussy itself, because those returns leave before
                // the shared cleanup at the end of the method.
                _Bussy = true;

                // The result is treated as a flag set: the Error bit is tested with a bitwise AND,
                // so an error aborts here quietly even if other change bits are also set.
                change = GetNewValues(false, out logger);

                if ((change & SettingChange.Error) != 0)
                {
                    _Bussy = false;
                    return;
                }

                if (change != SettingChange.None)
                {
                    // A logger with every channel disabled can still be programmed, but only if
                    // the user answers Yes; any other answer aborts.
                    if (CheckAllLoggerChannelsAreDisabled(logger))
                    {
                        if (UIUtils.YesNoBox(BriteNo.Properties.Resources.AllChannelsDisabled + " " + BriteNo.Properties.Resources.LoggerMayNotOperateCorretly + " " + BriteNo.Properties.Resources.DoYouWantToContinue, this) != System.Windows.Forms.DialogResult.Yes)
                        {
                            _Bussy = false;
                            return; 
                        }
                    }

                    // The confirmation is optional. When the logger is active, a warning that
                    // programming clears it is put in front of the question. The "do not show
                    // again" choice is saved only after the user has answered Yes, because a No
                    // returns first.
                    if (ApplicationOptions.ShowProgrammingWarning)
                    {
                        question = BriteNo.Properties.Resources.ProgramLoggerQuery;
                        if (logger.Active) question = BriteNo.Properties.Resources.ProgrammingWillClearLogger + ' ' + question;

                        checkBoxChecked = false;
                        if (XtraMessageBoxWithCheck.Show(this, question,
                            BriteNo.Properties.Resources.Question,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, BriteNo.Properties.Resources.DoNotShowThisNextTime,
                            ref checkBoxChecked) !=
                            System.Windows.Forms.DialogResult.Yes)
                        {
                            _Bussy = false;
                            return;
                        }

                        if (checkBoxChecked) ApplicationOptions.ShowProgrammingWarning = false; 
                    }

                    // The second bar is shown because programming uses both bars: bar 1 for the
                    // write and bar 2 for the read-back that follows.
                    FormProgressDoubleBarLog.Caption = BriteNo.Properties.Resources.CaptionProgramming;
                    FormProgressDoubleBarLog.ProgressBar2Visible = true;
                    FormProgressDoubleBarLog.MonospaceFont = false;
                    // Routes the progress form's cancel button to _Protocol.Cancel for the
                    // duration of the communication.
                    FormProgressDoubleBarLog.CancelPressed += CommunicationCanceled;

                    _Protocol.ProgressChanged = FormProgressDoubleBarLog.Progress1;

                    FormProgressDoubleBarLog.Show(this);
                    
                    // The connection is checked after the progress form is visible and before any
                    // protocol traffic, so a failure here lands in the catch below and is logged.
                    CheckModemConnection();

                    LoggerCommunication.LogProgramming(Color.Black, BriteNo.Properties.Resources.ProgrammingLogger, LoggerDescr);
                    // Both the current record and the target record are passed, so the protocol
                    // receives the old and the new state of the same logger.
                    _Protocol.ProgramLogger(_Logger, logger, true);
                    // If the logger's Area, Site or LoggerID has changed, its address is stored
                    // again under the new key.
                    if (_Logger.Area != logger.Area || _Logger.Site != logger.Site || _Logger.LoggerID != logger.LoggerID)
                    {
                        StoredLoggers.StoreLoggerAddress(logger.Area, logger.Site, logger.LoggerID, logger.Address);
                    }

                    _Protocol.ProgressChanged = FormProgressDoubleBarLog.Progress2;

                    LoggerCommunication.LogProgramming(Color.Black, BriteNo.Properties.Resources.ReadingLoggerSettings, LoggerDescr);
                    // The read uses the new LoggerID because programming may have changed it. The
                    // result goes straight into FillControls, so the form shows what the device
                    // now holds, not the edited values.
                    FillControls(_Protocol.ReadLogger(logger.LoggerID), _Style, _Protocol);

                    LoggerCommunication.LogProgramming(Color.Black, BriteNo.Properties.Resources.LoggerProgrammedSuccessfully, LoggerDescr);

                    FormProgressDoubleBarLog.LogWrite(BriteNo.Properties.Resources.ClickClose);
                    FormProgressDoubleBarLog.Label = BriteNo.Properties.Resources.LoggerProgrammedSuccessfully;
                }
                else
                {
                    XtraMessageBox.Show(this, BriteNo.Properties.Resources.NoChangePending, ApplicationInfo.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Reached after a successful programming run and after the "no change" message,
                // but not after an exception.
                ResetBackColors();
            }
            catch (Exception ex)
            {
                // A communication failure is only logged in red here. No message box is shown, and
                // the method goes on to finalize the form and check the language.
                LoggerCommunication.LogProgramming(Color.Red, BriteNo.Properties.Resources.CommunicationFailed + ": " + ex.Message, LoggerDescr);
            }

            // Runs on every path that gets past the early returns, including the no-change path,
            // where the progress form was never shown.
            FormProgressDoubleBarLog.Finalize(false);

            #region Logger Sprache ändern falls erforderlich

            // The language comparison runs whether programming succeeded, failed or was not
            // needed. It compares the language byte held in _Logger with the application language
            // mapped to an LCD language.
            setting = UserSettings.LoadMainForm();
            logerLanguage = (char)_Logger.Status6LoggerLanguage;
            lcdLanguage = LoggerLCDDictionary.GetLCDLanguageFromCDLWinLanguage(setting.Language);

            // A zero result from the mapping means the application language has no LCD
            // counterpart, so no prompt appears; the prompt also stays away when both languages
            // already match.
            if (lcdLanguage != 0x00 && logerLanguage != lcdLanguage)
            {
                messageBoxText = BriteNo.Properties.Resources.LoggerLanguageDifference +
                    " " + BriteNo.Properties.Resources.LoggerLanguageLCD +
                    ": " + LoggerLCDDictionary.GetLCDLanguageName(logerLanguage) +
                    ", " + BriteNo.Properties.Resources.LoggerLanguageApplication +
                    ": " + LoggerLCDDictionary.GetLCDLanguageName(lcdLanguage) + ". \r\n" + 
                    BriteNo.Properties.Resources.LoggerLanguageQuestion;

                // No is the default button, so pressing Enter leaves the LCD texts unchanged; Yes
                // opens the LCD language selection with the application language preselected.
                if (XtraMessageBox.Show(this.FindForm(), messageBoxText, BriteNo.Properties.Resources.Question,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    UpdateLCDTexts(lcdLanguage);
                }

            }

            #endregion

            // _Bussy is cleared only after the language prompt, so the control stays busy while
            // that dialog is open.
            _Bussy = false;
            ResetModemInactivityTimer();
        }

        /// <summary>
        /// Handler for the progress form's cancel button; it forwards the request to the protocol,
        /// which stops the running exchange.
        /// </summary>
        private void CommunicationCanceled(object sender, EventArgs e)
        {
            _Protocol.Cancel();
        }

        /// <summary>
        /// After confirmation, re-reads the logger's settings from the device using the current
        /// LoggerID and refreshes the controls. In Programming style it resets the highlight
        /// colors. In any other style it re-enables the correction controls. It uses a single
        /// progress bar.
        /// </summary>
        private void ReloadLogger()
        {
            if (XtraMessageBox.Show(this, BriteNo.Properties.Resources.ProgramReloadQuery, ApplicationInfo.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }

            try
            {
                _Bussy = true;

                // The caption follows the control's style, because reload is offered both when
                // programming and when downloading.
                FormProgressDoubleBarLog.Caption = (_Style == FormLoggerStyle.Programming ? BriteNo.Properties.Resources.CaptionProgramming : BriteNo.Properties.Resources.CaptionDownload);
                FormProgressDoubleBarLog.ProgressBar2Visible = false;
                FormProgressDoubleBarLog.MonospaceFont = false;
                FormProgressDoubleBarLog.CancelPressed += CommunicationCanceled;

                _Protocol.ProgressChanged = FormProgressDoubleBarLog.Progress1;
                FormProgressDoubleBarLog.Show(this);

                CheckModemConnection();

                LoggerCommunication.LogProgramming(Color.Black, BriteNo.Properties.Resources.ReadingLoggerSettings, LoggerDescr);
                // Uses _Logger.LoggerID, so edits not yet written, including a changed ID, are
                // ignored and overwritten by the device values.
                FillControls(_Protocol.ReadLogger(_Logger.LoggerID), _Style, _Protocol);

                LoggerCommunication.LogProgramming(Color.Black, BriteNo.Properties.Resources.LoggerSettingsRead, LoggerDescr);

                if (_Style == FormLoggerStyle.Programming)
                {
                    ResetBackColors();
                }
                else
                {
                    EnableControlsForCorrection(true);
                }

            }
            catch (Exception ex)
            {
                // Failures are logged only; the method still finalizes the form and clears _Bussy
                // below.
                LoggerCommunication.LogProgramming(Color.Red, BriteNo.Properties.Resources.CommunicationFailed + ": " + ex.Message, LoggerDescr);
            }

            FormProgressDoubleBarLog.Finalize(false);

            _Bussy = false;
            ResetModemInactivityTimer();
        }

        /// <summary>
        /// Downloads data from the logger in phases tracked on bar 1, which runs from 0 to 9. If
        /// needed it first programs changed parameters, then clears the target directory, downloads
        /// detailed data, then daily and hourly statistics. It can clear the logger's memory and
        /// refreshes the tree and browse view. Bar 2 follows each protocol call.
        /// </summary>
        internal void Download()
        {
            // Declared outside the try so the finally block can dispose the dialog whatever
            // happens.
            DialogDownloadOptions d = null;

            bool isCanceled = false;

            // failedText is switched before each download phase, so the catch reports which phase
            // failed. After the statistics it goes back to the general text.
            string failedText = BriteNo.Properties.Resources.DownloadFailed;

            try
            {
                LoggerRecord logger;
                SettingChange change;
                string msg;
                DialogResult result;
                LoggerRecord logger0;
                string directory;
                bool directoryIsNew;

                #region Logger einlesen und Bus initialisieren

                try
                {
                    _Bussy = true;

                    logger = null;
                    // When nothing was edited, logger becomes the very same object as _Logger. The
                    // ReferenceEquals check before the download relies on this to skip
                    // reprogramming.
                    change = GetNewValues(false, out logger);
                    if (change == SettingChange.None)
                    {
                        logger = _Logger;
                    }

                    // A null logger, which GetNewValues can leave behind, is treated as a cancel
                    // and stops every later step.
                    isCanceled = (logger == null);

                    if (logger != null && CheckAllLoggerChannelsAreDisabled(logger))
                    {
                        msg = BriteNo.Properties.Resources.AllChannelsDisabled + ' ' +
                                    BriteNo.Properties.Resources.LoggerMayNotOperateCorretly + ' ' +
                                    BriteNo.Properties.Resources.DoYouWantToContinue;

                        if (UIUtils.YesNoBox(msg, this) == System.Windows.Forms.DialogResult.No)
                        {
                            isCanceled = true; 
                        }
                    }

                    // With edits pending, Yes keeps the edited record so it is programmed before
                    // the download. No reverts the controls to _Logger and downloads with the
                    // stored settings. Cancel aborts.
                    if (!isCanceled && change != SettingChange.None)
                    {
                        result = XtraMessageBox.Show(this, BriteNo.Properties.Resources.LoggerSettingsChangedDownload,
                            ApplicationInfo.ApplicationName, MessageBoxButtons.YesNoCancel,
                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (result == DialogResult.Cancel)
                        {
                            isCanceled = true;
                        }
                        else if (result == DialogResult.No)
                        {
                            FillControls(_Logger, _Style, _Protocol);
                            EnableControlsForCorrection(true);
                            logger = _Logger;
                        }
                    }

                    if (!isCanceled)
                    {
                        d = new DialogDownloadOptions();
                        // The options dialog gets the chosen record. On OK, whatever record it
                        // returns is used from then on.
                        d.Logger = logger;

                        if (d.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        {
                            // Keeps the _Logger reference from before any programming, so
                            // UpdateTree can compare it with _Logger as it stands after the
                            // download.
                            logger0 = _Logger;
                            logger = d.Logger;

                            directory = LoggerDataStore.GetLoggerDirecrory(logger.Area, logger.Site, logger.LoggerID);
                            // Checked before anything is downloaded, so directoryIsNew describes
                            // the state before this run. It decides whether the old directory is
                            // deleted and whether the tree is refreshed.
                            directoryIsNew = !Directory.Exists(directory);

                            #region MessungsbedingungenPrüfen
                            // When the user has not chosen to overwrite, the last detailed file is
                            // loaded and its measuring conditions are compared with the new
                            // settings. If they differ, Yes switches to overwrite, No keeps the
                            // existing directory and Cancel aborts.
                            if (!d.OverwriteTargetDirectory)
                            {
                                string fileName = LoggerDataStore.GetLastDetailedFileName(logger.Area, logger.Site, logger.LoggerID);
                                if (fileName != null)
                                {
                                    var oldLogger = new LoggerRecord();
                                    oldLogger.LoadFromFile(fileName, true);

                                    if (MeasuringConditionsChanged(oldLogger, logger))
                                    {
                                        msg = rsMeasuringConditionsChangedCaption + "\r\n" + _SettingDifferenceDescrDownload
                                            + rsMeasuringConditionsChangedQuestion;

                                        result = XtraMessageBox.Show(this, msg, BriteNo.Properties.Resources.Warning, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                                        if (result == DialogResult.Cancel)
                                        {
                                            isCanceled = true;
                                        }
                                        else if (result == DialogResult.Yes)
                                        {
                                            d.OverwriteTargetDirectory = true;
                                        }
                                    }
                                }
                            }
                            #endregion

                            if (!isCanceled)
                            {
                                FormProgressDoubleBarLog.Caption = BriteNo.Properties.Resources.CaptionDownload;
                                FormProgressDoubleBarLog.MonospaceFont = false;
                                FormProgressDoubleBarLog.CancelPressed += CommunicationCanceled;
                                // Bar 1 counts the nine phases by hand, and each Progress1Value
                                // assignment below marks one finished phase. Bar 2 is driven by
                                // the protocol within each phase.
                                FormProgressDoubleBarLog.Progress1Max = 9;

                                _Protocol.ProgressChanged = FormProgressDoubleBarLog.Progress2;

                                FormProgressDoubleBarLog.Show(this);

                                CheckModemConnection();

                                #region Logger Paramter Programmieren (falls geänderter Wert zum Download)

                                // Parameters are programmed only when the record differs by
                                // reference from _Logger, that is, when edited values were kept or
                                // the options dialog returned a different record.
                                if (!ReferenceEquals(logger, _Logger))
                                {
                                    LoggerCommunication.LogProgramming(Color.Black, BriteNo.Properties.Resources.UpdatingLoggerParameters, LoggerDescr);

                                    _Protocol.ProgramLogger(_Logger, logger, false);

                                    FormProgressDoubleBarLog.Progress1Value = 1;

                                    // If the logger's identity changed, its address is stored
                                    // under the new Area, Site and LoggerID key.
                                    if (_Logger.Area != logger.Area || _Logger.Site != logger.Site || _Logger.LoggerID != logger.LoggerID)
                                    {
                                        StoredLoggers.StoreLoggerAddress(logger.Area, logger.Site, logger.LoggerID, logger.Address);
                                    }

                                    // The rest of the download uses the record read back from the
                                    // device, under the possibly new LoggerID, instead of the
                                    // edited copy.
                                    logger = _Protocol.ReadLogger(logger.LoggerID);
                                    FillControls(logger, _Style, _Protocol);
                                    EnableControlsForCorrection(true);
                                }

                                #endregion

                                FormProgressDoubleBarLog.Progress1Value = 2;

                                #region Zielverzeichnis löschen falls erforderlich

                                // Deletion needs both the overwrite option and a directory that
                                // existed before this run. The recursive flag removes its
                                // subdirectories too.
                                if (d.OverwriteTargetDirectory && !directoryIsNew)
                                {
                                    LoggerCommunication.LogProgramming(Color.Black, BriteNo.Properties.Resources.DeletingTargetDirectory, LoggerDescr);
                                    Directory.Delete(directory, true);
                                }

                                #endregion

                                FormProgressDoubleBarLog.Progress1Value = 3;

                                #region Detaillierte Daten Downloaden falls erforderlich

                                // Detailed data is skipped when only statistical values were
                                // requested. Daily and hourly statistics below are downloaded in
                                // every case.
                                if (!d.StatisticalValuesOnly)
                                {
                                    failedText = BriteNo.Properties.Resources.DownloadDetailedFailed;

                                    LoggerCommunication.LogProgramming(Color.Black, BriteNo.Properties.Resources.DownloadingLoggerDetailedData, LoggerDescr);
                                    _Protocol.DowloadDetailedDataManual(logger);
                                    LoggerCommunication.LogProgramming(Color.Black, BriteNo.Properties.Resources.DownloadDetailedSuccessfull, LoggerDescr);
                                }

                                #endregion

                                FormProgressDoubleBarLog.Progress1Value = 4;

                                #region 30DailyStatistik

                                failedText = BriteNo.Properties.Resources.DownloadDailyStatisticsFailed;

                                LoggerCommunication.LogProgramming(Color.Black, BriteNo.Properties.Resources.DownloadingLoggerStatisticalData + "  " + BriteNo.Properties.Resources.DailyValues, LoggerDescr);
                                _Protocol.DowloadStatisticalData(logger, DataFileStatisticaOptions.DYS);
                                LoggerCommunication.LogProgramming(Color.Black, BriteNo.Properties.Resources.DownloadDailyStatisticsSuccessfull, LoggerDescr);

                                #endregion

                                FormProgressDoubleBarLog.Progress1Value = 5;

                                #region HourlyStatistik

                                failedText = BriteNo.Properties.Resources.DownloadHourlyStatisticsFailed;

                                LoggerCommunication.LogProgramming(Color.Black, BriteNo.Properties.Resources.DownloadingLoggerStatisticalData + "  " + BriteNo.Properties.Resources.HourlyValues, LoggerDescr);
                                _Protocol.DowloadStatisticalData(logger, DataFileStatisticaOptions.HRS);
                                LoggerCommunication.LogProgramming(Color.Black, BriteNo.Properties.Resources.DownloadHourlyStatisticsSuccessfull, LoggerDescr);

                                #endregion

                                FormProgressDoubleBarLog.Progress1Value = 6;

                                failedText = BriteNo.Properties.Resources.DownloadFailed;

                                #region Daten auf dem Logger löschen falls erforderlich

                                // A failure while clearing the logger's memory is caught and
                                // logged here, so it does not turn an otherwise complete download
                                // into a failure.
                                if (d.DeleteLoggerData)
                                {
                                    LoggerCommunication.LogProgramming(Color.Black, BriteNo.Properties.Resources.DeletingLoggerData, LoggerDescr);
                                    try
                                    {
                                        _Protocol.ClearLoggerData();
                                    }
                                    catch (Exception ex)
                                    {
                                        LoggerCommunication.LogProgramming(Color.Red, ex.Message, LoggerDescr);
                                    }
                                }

                                #endregion

                                FormProgressDoubleBarLog.Progress1Value = 7;

                                #region Baum Verwaltung aktualisieren

                                // The tree is refreshed only when the data directory did not exist
                                // before, because only then can a new branch have appeared.
                                if (directoryIsNew)
                                {
                                    UpdateTree(logger0, _Logger);
                                }

                                #endregion

                                FormProgressDoubleBarLog.Progress1Value = 8;

                                #region BrowseFrame aktualisieren

                                // Reloads the browse view for the identity held in _Logger after
                                // the download.
                                FormBrowse.ReloadLogger(_Logger.Area, _Logger.Site, _Logger.LoggerID);

                                #endregion

                                LoggerCommunication.LogProgramming(Color.Black, BriteNo.Properties.Resources.DownloadSuccessfull, LoggerDescr);

                                FormProgressDoubleBarLog.LogWrite(BriteNo.Properties.Resources.ClickClose);
                                FormProgressDoubleBarLog.Label = BriteNo.Properties.Resources.DownloadSuccessfull;

                                FormProgressDoubleBarLog.Progress1Value = 9;

                                // Shows the record used for the download, which is the read-back
                                // record whenever parameters were programmed.
                                FillControls(logger, _Style, _Protocol);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // If the progress form is already visible, the failure is shown on its label.
                    // Failures raised before the form opened, for example while reading files or
                    // handling dialogs, get a message box instead.
                    msg = failedText + ": " + ex.Message;
                    LoggerCommunication.LogProgramming(Color.Red, msg, LoggerDescr);
                    if (FormProgressDoubleBarLog.Instance.Visible)
                    {
                        FormProgressDoubleBarLog.Label = failedText;
                    }
                    else
                    {
                        XtraMessageBox.Show(this, msg, BriteNo.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                #endregion
            }
            finally
            {
                // Disposes the options dialog even when an exception escaped or the user
                // cancelled.
                if (d != null) d.Dispose(); 
            }

            // Runs on every path, including a cancel in one of the dialogs before the progress
            // form was shown; the cancel state is passed on to the form.
            FormProgressDoubleBarLog.Finalize(isCanceled);
            ResetModemInactivityTimer();
           
            _Bussy = false;
        }

        /// <summary>
        /// Writes edited settings to the logger without downloading data, then reads them back into
        /// the controls. The run needs at least one pending change and uses bar 1 as a two-step
        /// counter, with bar 2 fed by the protocol.
        /// </summary>
        internal void ApplyChanges()
        {
            bool cancel = false;
            string message;
            LoggerRecord logger;
            SettingChange change;
            bool checkBoxChecked;
            string err;

            try
            {
                _Bussy = true;

                logger = null;

                change = GetNewValues(false, out logger);

                // With nothing to apply, the user is told so and the method continues in the
                // cancelled state. It still reaches Finalize(true) and the timer reset.
                if (change == SettingChange.None)
                {
                    XtraMessageBox.Show(this, BriteNo.Properties.Resources.NoChangePending, ApplicationInfo.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    cancel = true;
                }
                else
                {
                    cancel = (logger == null);
                }

                if (!cancel && CheckAllLoggerChannelsAreDisabled(logger))
                {
                    message = BriteNo.Properties.Resources.AllChannelsDisabled + ' ' +
                                    BriteNo.Properties.Resources.LoggerMayNotOperateCorretly + ' ' +
                                    BriteNo.Properties.Resources.DoYouWantToContinue;

                    // Only an explicit No cancels; any other result of the box lets the method
                    // continue.
                    if (UIUtils.YesNoBox(message, this) == System.Windows.Forms.DialogResult.No)
                    {
                        cancel = true; 
                    }
                }

                if (!cancel)
                {
                    if (ApplicationOptions.ShowApplyChangesWarning)
                    {
                        checkBoxChecked = false;
                        if (XtraMessageBoxWithCheck.Show(this, BriteNo.Properties.Resources.ApplyLoggerChanges,
                            BriteNo.Properties.Resources.Question, 
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, BriteNo.Properties.Resources.DoNotShowThisNextTime,
                        ref checkBoxChecked) !=
                            System.Windows.Forms.DialogResult.Yes)
                        {
                            // Declining the confirmation returns at once after clearing _Bussy, so
                            // Finalize and the timer reset are not reached.
                            _Bussy = false;
                            return;
                        }

                        if (checkBoxChecked) ApplicationOptions.ShowApplyChangesWarning = false;

                    }

                    FormProgressDoubleBarLog.Caption = BriteNo.Properties.Resources.CaptionDownload;
                    FormProgressDoubleBarLog.MonospaceFont = false;
                    FormProgressDoubleBarLog.CancelPressed += CommunicationCanceled;
                    FormProgressDoubleBarLog.Progress1Max = 2;
                    _Protocol.ProgressChanged = FormProgressDoubleBarLog.Progress2;
                    FormProgressDoubleBarLog.Show(this);

                    CheckModemConnection();

                    LoggerCommunication.LogProgramming(Color.Black, BriteNo.Properties.Resources.UpdatingLoggerParameters, LoggerDescr);
                    _Protocol.ProgramLogger(_Logger, logger, false);

                    FormProgressDoubleBarLog.Progress1Value = 1;

                    // If Area, Site or LoggerID changed, the address is stored under the new key
                    // before the read-back.
                    if (_Logger.Area != logger.Area || _Logger.Site != logger.Site || _Logger.LoggerID != logger.LoggerID)
                    {
                        StoredLoggers.StoreLoggerAddress(logger.Area, logger.Site, logger.LoggerID, logger.Address);
                    }

                    LoggerCommunication.LogProgramming(Color.Black, BriteNo.Properties.Resources.ReadingLoggerSettings, LoggerDescr);
                    // The read uses the new LoggerID, and the device's answer replaces the edited
                    // record in the controls.
                    logger = _Protocol.ReadLogger(logger.LoggerID);
                    FillControls(logger, _Style, _Protocol);
                    EnableControlsForCorrection(true);

                    LoggerCommunication.LogProgramming(Color.Black, BriteNo.Properties.Resources.LoggerProgrammedSuccessfully, LoggerDescr);

                    FormProgressDoubleBarLog.LogWrite(BriteNo.Properties.Resources.ClickClose);
                    FormProgressDoubleBarLog.Label = BriteNo.Properties.Resources.LoggerProgrammedSuccessfully;

                    FormProgressDoubleBarLog.Progress1Value = 2;
                }
            }

            catch (Exception ex)
            {
                err = BriteNo.Properties.Resources.CommunicationFailed + ": " + ex.Message;
                LoggerCommunication.LogProgramming(Color.Red, err, LoggerDescr);
                // A failure after the progress form appeared goes to its label; one before that
                // gets a message box.
                if (FormProgressDoubleBarLog.Instance.Visible)
                {
                    FormProgressDoubleBarLog.Label = BriteNo.Properties.Resources.CommunicationFailed;
                }
                else
                {
                    XtraMessageBox.Show(this, err, BriteNo.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            FormProgressDoubleBarLog.Finalize(cancel);
            ResetModemInactivityTimer();

            _Bussy = false;
        }

        /// <summary>
        /// Refreshes the tree branches affected by a change of logger identity; Area and Site are
        /// compared case-insensitively. For example, old "North"/"A" and new "South"/"A" refresh
        /// both area branches. Old "North"/"A" and new "north"/"A" refresh "north" with site "A".
        /// Old "North"/"A" and new "North"/"B" call UpdateBranch with a null site.
        /// </summary>
        private void UpdateTree(LoggerRecord aOldLogger, LoggerRecord aNewLogger)
        {
            if (String.Compare(aOldLogger.Area, aNewLogger.Area, true) != 0)
            {
                FrameTree.UpdateBranch(aOldLogger.Area, aOldLogger.Site, null);
                FrameTree.UpdateBranch(aNewLogger.Area, aNewLogger.Site, null);
                return;
            }

            string site = null;
            if (String.Compare(aOldLogger.Site, aNewLogger.Site, true) == 0)
            {
                site = aNewLogger.Site;
            }

            FrameTree.UpdateBranch(aNewLogger.Area, site, null);
        }

        /// <summary>
        /// Edits copies of the two passwords in a dialog. The logger is contacted only if a
        /// password changed or the application's master passcode differs from the one stored for
        /// the logger. The local record is updated only after the protocol call returns without an
        /// exception.
        /// </summary>
        internal void PasswordChange()
        {
            string downloadPassword = _Logger._PasswordDownload;
            string programmingPassword = _Logger._PasswordProgramming;

            // The dialog works on local copies through ref parameters, so cancelling it leaves
            // _Logger untouched.
            if (DialogPasswords.Execute(this.ParentForm, ref downloadPassword, ref programmingPassword))
            {
                if (downloadPassword != _Logger._PasswordDownload || programmingPassword != _Logger._PasswordProgramming || 
                    ApplicationDefs.MasterPasscode != _Logger._MasterPasscode)
                {
                    try
                    {
                        _Bussy = true;

                        _Protocol.ProgressChanged = FormProgressDoubleBarLog.Progress1;

                        FormProgressDoubleBarLog.Caption = BriteNo.Properties.Resources.PasswordChange;
                        FormProgressDoubleBarLog.MonospaceFont = false;
                        FormProgressDoubleBarLog.CancelPressed += CommunicationCanceled;
                        FormProgressDoubleBarLog.ProgressBar2Visible = false;

                        LoggerCommunication.LogProgramming(Color.Black, BriteNo.Properties.Resources.UpdatingLoggerPasswords, LoggerDescr);

                        FormProgressDoubleBarLog.Show(this);

                        CheckModemConnection();

                        // The application's master passcode is sent with every change. The three
                        // local fields below are updated only if this call succeeds.
                        _Protocol.PasswordChange(_Logger._LoggerID, downloadPassword, programmingPassword, ApplicationDefs.MasterPasscode);
                        _Logger._PasswordDownload = downloadPassword;
                        _Logger._PasswordProgramming = programmingPassword;
                        _Logger._MasterPasscode = ApplicationDefs.MasterPasscode;

                        LoggerCommunication.LogProgramming(Color.Black, BriteNo.Properties.Resources.PasswordChangeSuccessfull, LoggerDescr);

                        FormProgressDoubleBarLog.Label = BriteNo.Properties.Resources.PasswordChangeSuccessfull;
                    }

                    catch (Exception ex)
                    {
                        // On failure the stored passwords keep their old values. The label shows
                        // the failure and the form is finalized below.
                        LoggerCommunication.LogProgramming(Color.Red, BriteNo.Properties.Resources.PasswordChangeFailed + ": " + ex.Message, LoggerDescr);
                        FormProgressDoubleBarLog.Label = BriteNo.Properties.Resources.PasswordChangeFailed;
                    }

                    ResetModemInactivityTimer();

                    FormProgressDoubleBarLog.Finalize(false);

                    _Bussy = false;
                }
            }
        }

        /// <summary>
        /// Warns that the alarm condition changed. No is the default button; Yes opens the live
        /// alarm settings.
        /// </summary>
        private void AlarmPending()
        {
            string message = BriteNo.Properties.Resources.AlarmConditionChanged + "\r\n" + BriteNo.Properties.Resources.GoToAlarmSettings;
            if (XtraMessageBox.Show(this.ParentForm, message, BriteNo.Properties.Resources.Attention, MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                AlarmSetting();
            }
        }

        /// <summary>
        /// Opens the alarm settings dialog with the logger's time, alarms, status and type, plus
        /// the protocol so the dialog can reach the device. The method returns early with a notice
        /// when the logger does not support alarm status.
        /// </summary>
        private void AlarmSetting()
        {
            if (!_Logger.AlarmConfigContext.AlarmStatusSupported)
            {
                XtraMessageBox.Show(this, BriteNo.Properties.Resources.AlarmsNotSupported, ApplicationInfo.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            AlarmRecord[] records;

            CheckModemConnection();

            records = DialogAlarmSetting.Execute(this.ParentForm, _Logger.DateTime, _Logger.Alarms, _Logger.AlarmStatus, _Logger.AlarmType, _Protocol);
            // A null result leaves the current alarms in place; otherwise the returned records
            // replace _Logger.Alarms.
            if (records != null) _Logger.Alarms = records;

            ResetModemInactivityTimer();
        }

        /// <summary>
        /// Opens the same alarm dialog with DateTime.MinValue and no protocol, so it shows the
        /// stored alarms without device access. Its result is discarded.
        /// </summary>
        internal void ShowAlarmSetting()
        {
            DialogAlarmSetting.Execute(this.ParentForm, DateTime.MinValue, _Logger.Alarms, _Logger.AlarmStatus, _Logger.AlarmType, null);
        }

        /// <summary>
        /// Reads the LCD texts from the device and lists them in a message box, numbered from 1.
        /// For example, texts "A" and "B" give "1. A", then "2. B", each on its own line.
        /// </summary>
        internal void ShowLCDTexts()
        {

           string[] texts = ReadLCDTexts();

           string msg = "";
           for (int i = 0; i < texts.Length; i++)
           {

               msg += (i + 1).ToString() + ". " + texts[i] + "\r\n";
           }

           XtraMessageBox.Show(msg);

        }

        /// <summary>
        /// Lets the user pick an LCD language and writes the translated texts to the logger. A null
        /// argument preselects the logger's current language.
        /// </summary>
        internal void UpdateLCDTexts(char? newLanguage)
        {
            char orgLanguage;

            try
            {
                orgLanguage = (char)_Logger.Status6LoggerLanguage;

                if (!newLanguage.HasValue) newLanguage = orgLanguage;

                // The dialog's answer replaces orgLanguage. A zero result skips writing entirely;
                // any other value selects the translations and is written with them as the
                // language byte.
                orgLanguage = DialogLCDLanguageSelect.Execute(this.FindForm(), orgLanguage, newLanguage.Value);

                if (orgLanguage != 0x00)
                {
                    LoggerLCDDictionary dict = LoggerLCDDictionary.Load();

                    string[] texts = dict.GetTranslatedTexts(orgLanguage);

                    WriteLCDTexts((LoggerStatusByte6)orgLanguage, texts);
                }

            }
            catch (Exception ex)
            {
                // Exceptions from the dialog, from loading the dictionary or from writing are
                // shown in an error box and nothing else is done.
                XtraMessageBox.Show(this.FindForm(), ex.Message, BriteNo.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Preselects the application language mapped to an LCD language. A mapping result of zero
        /// is still passed as a value, not as null, so the logger's own language is not used as a
        /// fallback here.
        /// </summary>
        internal void UpdateLCDTexts()
        {
            MainFormSettings setting = UserSettings.LoadMainForm();
            UpdateLCDTexts(LoggerLCDDictionary.GetLCDLanguageFromCDLWinLanguage(setting.Language));
        }

        /// <summary>
        /// Reads the LCD texts with one command per index, counting up from 0. Each answer adds
        /// three lines, and the first error answer ends the loop. For example, if indices 0 and 1
        /// answer and index 2 returns an error, six strings come back.
        /// </summary>
        private string[] ReadLCDTexts()
        {
            List<string> ret = new List<string>();
            CDLAnswerLanguageTexts ans;
            int i;
            
            try
            {
                _Bussy = true;

                _Protocol.ProgressChanged = FormProgressDoubleBarLog.Progress1;

                FormProgressDoubleBarLog.Caption = BriteNo.Properties.Resources.ReadingLCDTexts + "...";
                FormProgressDoubleBarLog.MonospaceFont = false;
                FormProgressDoubleBarLog.CancelPressed += CommunicationCanceled;
                FormProgressDoubleBarLog.ProgressBar2Visible = false;

                LoggerCommunication.LogProgramming(Color.Black, BriteNo.Properties.Resources.ReadingLCDTexts, LoggerDescr);

                FormProgressDoubleBarLog.Show(this);

                CheckModemConnection();

                i = 0;

                while (true)
                {
                    ans = (CDLAnswerLanguageTexts)_Protocol.SendCommand(new CDLCommandReadLanguageTexts(i));
                    // A missing answer is treated differently from an error answer: it throws and
                    // ends the read as failed.
                    if (ans == null) throw new Exception(BriteNo.Properties.Resources.EvalTerminated);
                    if (ans.IsError) break;
                    ret.Add(ans.Text[0]);
                    ret.Add(ans.Text[1]);
                    ret.Add(ans.Text[2]);
                    i++;
                }

                LoggerCommunication.LogProgramming(Color.Black, BriteNo.Properties.Resources.ReadingLCDTextsSuccessfull, LoggerDescr);

                FormProgressDoubleBarLog.Label = BriteNo.Properties.Resources.ReadingLCDTextsSuccessfull;
                FormProgressDoubleBarLog.Finalize(true);

                
            }

            catch (Exception ex)
            {
                LoggerCommunication.LogProgramming(Color.Red, BriteNo.Properties.Resources.ReadingLCDTextsFailed + ": " + ex.Message, LoggerDescr);
                FormProgressDoubleBarLog.Label = BriteNo.Properties.Resources.ReadingLCDTextsFailed;
                // After a failure, the method still returns the texts collected before the
                // exception, which may be an empty array.
                FormProgressDoubleBarLog.Finalize(false);
            }

            ResetModemInactivityTimer();

            _Bussy = false;

            return ret.ToArray();
        }

    }
}
