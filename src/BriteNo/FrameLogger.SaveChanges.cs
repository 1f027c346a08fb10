using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SelmeVia;
using BriteNo.Properties;

namespace BriteNo
{
    public partial class FrameLogger : UserControl
    {
        // The mirror of FillControls: builds a new logger record from the controls (fields the
        // controls don't show are copied from _Logger) and ORs a SettingChange flag for each
        // difference. On a rejected value the message is shown, aLogger stays null and Error is
        // returned.
        internal SettingChange GetNewValues(bool aIgnoreErrors, out LoggerRecord aLogger)
        {
            SettingChange result = SettingChange.None;
            aLogger = null;
            LoggerRecord logger = _Logger.Clone();
            // Starts empty; the loop at the end adds one record for each channel of _Logger, in
            // the same order.
            logger._ChannelRecords = new ChannelRecordCollection();

            logger._Area = textEditArea.Text.Trim();
            logger._Site = textEditSite.Text.Trim();
            logger._LoggerID = textEditLogger.Text.Trim();
            // With aIgnoreErrors, empty names are taken as they are and unparsable periods keep
            // the stored value.
            if (!aIgnoreErrors)
            {
                TextEdit emptyEdit = null;
                string message = null;
                // Only the first empty field is reported and focused, checked in the order area,
                // site, logger.
                if (logger._Area == "")
                { emptyEdit = textEditArea; message = Resources.ErrorAreaIsEmpty; }
                else if (logger._Site == "")
                { emptyEdit = textEditSite; message = Resources.ErrorSiteIsEmpty; }
                else if (logger._LoggerID == "")
                { emptyEdit = textEditLogger; message = Resources.LoggerIDIsEmpty; }
                if (emptyEdit != null)
                {
                    XtraMessageBox.Show(this, message, ApplicationInfo.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    emptyEdit.Focus();
                    return SettingChange.Error;
                }
            }
            if (logger._Area != _Logger.Area || logger._Site != _Logger.Site || logger._LoggerID != _Logger.LoggerID)
                result |= SettingChange.AreaSiteLogger;

            logger._Comment = textEditComment.Text.Trim();
            // A null stored comment counts as empty, so leaving the box empty flags no change.
            if (logger._Comment != (_Logger.Comment ?? ""))
                result |= SettingChange.KeepsMeasurement;

            // An unknown language name keeps the logger's language, so nothing unknown is written.
            LoggerStatusByte6 language = GetLoggerLanguageComboValue();
            if (language != LoggerStatusByte6.Unknown)
                logger._Status6LoggerLanguage = language;
            if (logger._Status6LoggerLanguage != _Logger.Status6LoggerLanguage)
                result |= SettingChange.KeepsMeasurement;

            // Only the MemoryMode bit comes from the combo; every other bit of byte A is kept from
            // _Logger. Index 1 sets the bit; any other index, including -1 with nothing selected,
            // clears it.
            logger._StatusAMemoryModeOverflow = (_Logger.StatusAMemoryModeOverflow & ~LoggerStatusByteA.MemoryMode)
                | (comboBoxEditMemoryType.SelectedIndex == 1 ? LoggerStatusByteA.MemoryMode : LoggerStatusByteA.None);
            if (logger._StatusAMemoryModeOverflow != _Logger.StatusAMemoryModeOverflow)
                result |= SettingChange.ChangesMeasurement;

            // Open style leaves the Active combo unfilled, so the stored value stands there.
            if (_Style != FormLoggerStyle.Open)
                logger._Active = comboBoxEditActive.SelectedIndex == 1;
            if (logger._Active != _Logger.Active)
                result |= SettingChange.ChangesMeasurement;

            logger._MeasureStart = dateEditMeasureStart.DateTime;
            logger._MeasureEnd = dateEditMeasureEnd.DateTime;
            if (logger._MeasureStart != _Logger.MeasureStart || logger._MeasureEnd != _Logger.MeasureEnd)
                result |= SettingChange.ChangesMeasurement;

            TextEdit[] periodEdits = new TextEdit[] { textEditDailyPeriodStart, textEditDailyPeriodEnd };
            int[] periods = new int[] { _Logger.DayPeriodStart, _Logger.DayPeriodEnd };
            for (int i = 0; i < 2; i++)
            {
                int period;
                // Unparsable text stops the save with a message. With aIgnoreErrors the stored
                // value stays, but the result is still flagged ChangesMeasurement.
                if (int.TryParse(periodEdits[i].Text.Trim(), out period))
                    periods[i] = period;
                else if (!aIgnoreErrors)
                {
                    XtraMessageBox.Show(this, (i == 0 ? rsDayPeriodStart : rsDayPeriodEnd) + ": " + Resources.DateTimeNotValid,
                        ApplicationInfo.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    periodEdits[i].Focus();
                    return SettingChange.Error;
                }
                else
                    result |= SettingChange.ChangesMeasurement;
            }
            logger._DayPeriodStart = periods[0];
            logger._DayPeriodEnd = periods[1];
            if (logger._DayPeriodStart != _Logger.DayPeriodStart || logger._DayPeriodEnd != _Logger.DayPeriodEnd)
                result |= SettingChange.ChangesMeasurement;

            LoggerAddress address = buttonEditCommunicationInterface.Tag as LoggerAddress;
            // With no address in the button's Tag, the stored address is kept.
            if (address != null)
                logger._Address = address;
            // Addresses are compared by their text, and a null address counts as empty text.
            if ((logger._Address == null ? "" : logger._Address.ToString()) != (_Logger.Address == null ? "" : _Logger.Address.ToString()))
                result |= SettingChange.LoggerAddress;

            // Same order as _Logger.ChannelRecords: ProgramLogger pairs old and new channels by
            // position. The frame is chosen by the channel index, as in FillControls.
            foreach (ChannelRecord channel in _Logger.ChannelRecords)
            {
                ChannelRecord newChannel;
                SettingChange channelChange = GetFrameChannel(channel.Index).GetNewValues(aIgnoreErrors, out newChannel);
                // An error in any channel aborts the whole call, so aLogger stays null.
                if ((channelChange & SettingChange.Error) != 0)
                    return SettingChange.Error;
                // The frames do not edit alarms. The old alarm is carried over only when the
                // channel type is unchanged.
                if (newChannel.GetType() == channel.GetType())
                    newChannel._Alarm = channel._Alarm;
                logger._ChannelRecords.Add(newChannel);
                result |= channelChange;
            }

            aLogger = logger;
            return result;
        }

        private FrameChannel GetFrameChannel(int aIndex)
        {
            if (aIndex == 1)
                return frameChannel2;
            if (aIndex == 2)
                return frameChannel3;
            if (aIndex == 3)
                return frameChannel4;
            // Any index other than 1 to 3, including 0, gives the first frame.
            return frameChannel1;
        }

        // One line describing a changed setting, e.g. "Channel FLOW: Measurement unit - Previous
        // value: m3, Current value: l".
        internal static string GetSettingDescr(string aChannelName, string aSettingName, string aOldValue, string aNewValue)
        {
            // There is no channel prefix when aChannelName is null or empty, as for the day
            // periods.
            string channel = String.IsNullOrEmpty(aChannelName) ? "" : rsChannel + " " + aChannelName + ": ";
            return channel + aSettingName + " - " + rsPreviousValue + ": " + aOldValue + ", " + rsCurrentValue + ": " + aNewValue + "\r\n";
        }

        // Factor turning values in aOldUnit into aNewUnit: 1 for the same unit, else taken from a
        // unit definition (analog, not consumption) that displays one of them in the other; NaN
        // when no definition links them.
        internal static double GetUnitRecalcFactor(string aNewUnit, string aOldUnit)
        {
            // Units that are equal by Unit.Compare or by case-insensitive text, e.g. "m3" and
            // "M3", need no factor.
            if (Unit.Compare(aNewUnit, aOldUnit) || String.Compare(aNewUnit, aOldUnit, true) == 0)
                return 1;

            Unit unit = UnitCollection.GetUnitByKey(false, aOldUnit, false, aNewUnit);
            // A zero DisplayFactor counts as no definition, which keeps the division below away
            // from zero.
            if (unit != null && unit.DisplayFactor != 0)
                return Unit.CorrectDisplayFactor(unit.DisplayFactor);

            // Here the definition runs the other way, so the inverse is used: a corrected factor
            // of 1000 gives 0.001.
            unit = UnitCollection.GetUnitByKey(false, aNewUnit, false, aOldUnit);
            if (unit != null && unit.DisplayFactor != 0)
                return 1 / Unit.CorrectDisplayFactor(unit.DisplayFactor);

            // NaN makes Save refuse the change before any file is touched.
            return double.NaN;
        }

        // Compares the measuring conditions of the last stored settings (aOld) with the ones to
        // download (aNew); each difference is described in _SettingDifferenceDescrDownload.
        private bool MeasuringConditionsChanged(LoggerRecord aOld, LoggerRecord aNew)
        {
            // It is reset first, so a false result always leaves the description empty.
            _SettingDifferenceDescrDownload = "";

            if (aOld.DayPeriodStart != aNew.DayPeriodStart)
                _SettingDifferenceDescrDownload += GetSettingDescr(null, rsDayPeriodStart, aOld.DayPeriodStart.ToString(), aNew.DayPeriodStart.ToString());
            if (aOld.DayPeriodEnd != aNew.DayPeriodEnd)
                _SettingDifferenceDescrDownload += GetSettingDescr(null, rsDayPeriodEnd, aOld.DayPeriodEnd.ToString(), aNew.DayPeriodEnd.ToString());

            // Channels are matched by Index 0 to 3 here, not by position in the collection.
            for (int i = 0; i < 4; i++)
            {
                ChannelRecord oldChannel = FindChannel(aOld, i);
                ChannelRecord newChannel = FindChannel(aNew, i);
                bool oldUsed = oldChannel != null && oldChannel.Enabled;
                bool newUsed = newChannel != null && newChannel.Enabled;
                if (!oldUsed && !newUsed)
                    continue;

                // A channel switched on or off is reported as a number mode change from or to
                // empty, and nothing else of it is compared.
                if (!oldUsed || !newUsed)
                {
                    _SettingDifferenceDescrDownload += GetSettingDescr(newUsed ? newChannel.Name : oldChannel.Name, rsNumberMode,
                        oldUsed ? oldChannel.NumberMode : "", newUsed ? newChannel.NumberMode : "");
                    continue;
                }

                string name = newChannel.Name;
                // A changed number mode is the only line written for that channel.
                if (oldChannel.NumberMode != newChannel.NumberMode)
                {
                    _SettingDifferenceDescrDownload += GetSettingDescr(name, rsNumberMode, oldChannel.NumberMode, newChannel.NumberMode);
                    continue;
                }
                // Names that differ only in case are not reported.
                if (String.Compare(oldChannel.Name, newChannel.Name, true) != 0)
                    _SettingDifferenceDescrDownload += GetSettingDescr(name, Resources.Channel, oldChannel.Name, newChannel.Name);
                if (!Unit.Compare(oldChannel.MeasurementUnit, newChannel.MeasurementUnit))
                    _SettingDifferenceDescrDownload += GetSettingDescr(name, rsMeasurementUnit, oldChannel.MeasurementUnit, newChannel.MeasurementUnit);

                ChannelRecordPulse oldPulse = oldChannel as ChannelRecordPulse;
                ChannelRecordPulse newPulse = newChannel as ChannelRecordPulse;
                // Pulse fields are compared only when both channels are pulse channels; the analog
                // block below follows the same rule.
                if (oldPulse != null && newPulse != null)
                {
                    if (!Unit.Compare(oldPulse.DisplayUnit, newPulse.DisplayUnit))
                        _SettingDifferenceDescrDownload += GetSettingDescr(name, rsDisplayUnit, oldPulse.DisplayUnit, newPulse.DisplayUnit);
                    if (oldPulse.PulseValue != newPulse.PulseValue)
                        _SettingDifferenceDescrDownload += GetSettingDescr(name, rsPulseValue, oldPulse.PulseValue.ToString(), newPulse.PulseValue.ToString());
                    if (oldPulse.PreDivider != newPulse.PreDivider)
                        _SettingDifferenceDescrDownload += GetSettingDescr(name, rsPreDivider, oldPulse.PreDivider.ToString(), newPulse.PreDivider.ToString());
                }

                ChannelRecordAnalog oldAnalog = oldChannel as ChannelRecordAnalog;
                ChannelRecordAnalog newAnalog = newChannel as ChannelRecordAnalog;
                if (oldAnalog != null && newAnalog != null)
                {
                    if (oldAnalog.LowerScale != newAnalog.LowerScale)
                        _SettingDifferenceDescrDownload += GetSettingDescr(name, rsLowerScale, oldAnalog.LowerScale.ToString(), newAnalog.LowerScale.ToString());
                    if (oldAnalog.UpperScale != newAnalog.UpperScale)
                        _SettingDifferenceDescrDownload += GetSettingDescr(name, rsUpperScale, oldAnalog.UpperScale.ToString(), newAnalog.UpperScale.ToString());
                    // The file keeps the rate in seconds; whole seconds are compared.
                    if ((long)oldAnalog.SamplingRate.TotalSeconds != (long)newAnalog.SamplingRate.TotalSeconds)
                        _SettingDifferenceDescrDownload += GetSettingDescr(name, rsSamplingRate, oldAnalog.SamplingRate.ToString(), newAnalog.SamplingRate.ToString());
                    if (oldAnalog.MemoryThreshold != newAnalog.MemoryThreshold)
                        _SettingDifferenceDescrDownload += GetSettingDescr(name, rsMemoryThreshold, oldAnalog.MemoryThreshold.ToString(), newAnalog.MemoryThreshold.ToString());
                }
            }

            return _SettingDifferenceDescrDownload != "";
        }

        private static ChannelRecord FindChannel(LoggerRecord aLogger, int aIndex)
        {
            // The first match wins. The result is null when no channel has this Index.
            foreach (ChannelRecord channel in aLogger.ChannelRecords)
            {
                if (channel.Index == aIndex)
                    return channel;
            }
            return null;
        }

        // Open style ("save/correction"): writes the corrected settings into the stored files of
        // this logger, recalculating statistical values for a changed unit, and moves them to the
        // new directory when area, site or logger changed. Returns false on a rejected value or a
        // failure (message shown).
        internal bool Save()
        {
            LoggerRecord logger;
            SettingChange change = GetNewValues(false, out logger);
            // logger is checked as well, because GetNewValues leaves it null on an error.
            if ((change & SettingChange.Error) != 0 || logger == null)
                return false;
            // When nothing changed, no file is rewritten or moved.
            if (change == SettingChange.None)
                return true;

            // ChannelRecords of logger and _Logger pair up by position (see GetNewValues).
            double[] factors = new double[logger.ChannelRecords.Count];
            // All factors are checked before any file is written, so an unknown conversion leaves
            // the stored files untouched.
            for (int i = 0; i < factors.Length; i++)
            {
                ChannelRecord oldChannel = _Logger.ChannelRecords[i];
                ChannelRecord newChannel = logger.ChannelRecords[i];
                factors[i] = GetUnitRecalcFactor(newChannel.MeasurementUnit, oldChannel.MeasurementUnit);
                if (Double.IsNaN(factors[i]))
                {
                    XtraMessageBox.Show(this, Resources.UnitConversionNotKnown + GetSettingDescr(newChannel.Name, rsMeasurementUnit, oldChannel.MeasurementUnit, newChannel.MeasurementUnit),
                        ApplicationInfo.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }

            try
            {
                string sourceDir = _Logger.FileName != null ? Path.GetDirectoryName(_Logger.FileName)
                    : LoggerDataStore.GetLoggerDirecrory(_Logger.Area, _Logger.Site, _Logger.LoggerID);
                string destDir = LoggerDataStore.GetLoggerDirecrory(logger.Area, logger.Site, logger.LoggerID);
                // Both paths are compared in full form without a trailing separator,
                // case-insensitively where the separator is '\', so "C:\A\" and "c:\a" are the
                // same directory.
                bool moving = !String.Equals(Path.GetFullPath(sourceDir).TrimEnd(Path.DirectorySeparatorChar),
                    Path.GetFullPath(destDir).TrimEnd(Path.DirectorySeparatorChar),
                    Path.DirectorySeparatorChar == '\\' ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);

                // The user must confirm. Files already in the destination are then deleted;
                // subdirectories are left alone.
                if (moving && !LoggerDataStore.IsLoggerDirectoryFree(destDir))
                {
                    if (XtraMessageBox.Show(this, Resources.DestDirectoryNotEmpty, ApplicationInfo.ApplicationName,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                        return false;
                    foreach (FileInfo file in new DirectoryInfo(destDir).GetFiles())
                        File.Delete(file.FullName);
                }
                Directory.CreateDirectory(destDir);

                foreach (FileInfo file in new DirectoryInfo(sourceDir).GetFiles())
                {
                    string extension = file.Extension;
                    int number;
                    // A numeric extension such as ".001" marks a detailed file. A bare "." is
                    // excluded by the length check.
                    if (extension.Length > 1 && Int32.TryParse(extension.Substring(1), out number))
                    {
                        // Detailed files are named after the logger ID.
                        logger.SaveToDataFileDetailed(file.FullName, Path.Combine(destDir, logger.LoggerID + extension));
                    }
                    else if (String.Compare(extension, ".DYS", true) == 0 || String.Compare(extension, ".HRS", true) == 0)
                    {
                        // Statistical files are named after the channel; the file of a renamed
                        // channel gets the new name, and its values follow a changed unit.
                        string channelName = Path.GetFileNameWithoutExtension(file.Name);
                        double factor = 1;
                        double shift = 0;
                        // The file name is matched case-insensitively against the old channel
                        // names. A file matching no channel is rewritten under its own name with
                        // factor 1 and shift 0.
                        for (int i = 0; i < _Logger.ChannelRecords.Count; i++)
                        {
                            if (String.Compare(_Logger.ChannelRecords[i].Name, channelName, true) == 0)
                            {
                                channelName = logger.ChannelRecords[i].Name;
                                factor = factors[i];
                                ChannelRecordAnalog oldAnalog = _Logger.ChannelRecords[i] as ChannelRecordAnalog;
                                ChannelRecordAnalog newAnalog = logger.ChannelRecords[i] as ChannelRecordAnalog;
                                // The shift is the old analog channel's lower scale, else the new
                                // one's. Pulse channels keep 0.
                                if (oldAnalog != null)
                                    shift = oldAnalog.LowerScale;
                                else if (newAnalog != null)
                                    shift = newAnalog.LowerScale;
                                break;
                            }
                        }
                        logger.SaveToDataFileStatistical(file.FullName, Path.Combine(destDir, channelName + extension), factor, shift);
                    }
                    else
                        continue;

                    // A source file is deleted only after its copy is written. Skipped files stay,
                    // and then the source directory is not removed.
                    if (moving)
                        File.Delete(file.FullName);
                }

                if (moving && new DirectoryInfo(sourceDir).GetFiles().Length == 0)
                    LoggerDataStore.DeleteLoggerDirectory(sourceDir);

                // The address is stored again whenever it or the identity changed, so that it is
                // filed under the new area, site and logger.
                if ((change & (SettingChange.LoggerAddress | SettingChange.AreaSiteLogger)) != 0 && logger.Address != null)
                    StoredLoggers.StoreLoggerAddress(logger.Area, logger.Site, logger.LoggerID, logger.Address);

                // Refill from the saved file, so the controls show what was written.
                string fileName = _Logger.FileName != null ? Path.Combine(destDir, logger.LoggerID + Path.GetExtension(_Logger.FileName)) : null;
                // When no name is known or that file was not written, the detailed file chosen by
                // LoggerDataStore is used. If there is none, the edited record itself is shown.
                if (fileName == null || !File.Exists(fileName))
                    fileName = LoggerDataStore.GetLastDetailedFileName(destDir);
                LoggerRecord saved = logger;
                if (fileName != null)
                {
                    saved = new LoggerRecord();
                    saved.LoadFromFile(fileName, true);
                    // The edited address replaces whatever the loaded file gives.
                    saved._Address = logger.Address;
                }

                FillControls(saved, _Style, _Protocol);
                EnableControlsForCorrection(true);

                // The tree is reloaded only when the directory changed.
                if (moving)
                    FormBrowse.ReloadTree();
                FormBrowse.ReloadLogger(saved.Area, saved.Site, saved.LoggerID);
                return true;
            }
            catch (Exception ex)
            {
                // A failure midway leaves the files already written or deleted as they are. The
                // message is the only report.
                XtraMessageBox.Show(this, ex.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
