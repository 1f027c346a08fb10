/*
 * Fills a logger form's editors from a LoggerRecord, then tracks the user's edits against the
 * loaded values and marks each changed field. FillControls must run first: it stores the record,
 * style and protocol in fields that every other method reads. It also maps the record's channels
 * onto four FrameChannel subcontrols by Index and sets read-only state and the parent form caption
 * according to the style. While filling, _Loaded stays false so change handlers ignore the
 * programmatic updates. Afterwards UpdateBackColor compares each editor's normalized value from
 * GetControlValue with the stored field, paints differences yellow and sets FormLogger.Changed,
 * while SetActive switches the Active combo to its second entry.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace BriteNo
{
    public partial class FrameLogger : UserControl
    {
        /////////////////////////////////////////////////////////////////////////
        //  Constructor
        /////////////////////////////////////////////////////////////////////////
        public FrameLogger()
        {
            // Subscribing to Application.Idle makes Application_Idle run each time the message
            // loop runs out of messages, for as long as this control exists.
            InitializeComponent();
            Application.Idle += new EventHandler(Application_Idle);
        }


        /// <summary>
        /// Builds an "Area/Site/LoggerID" key from the current record, so Area "A", Site "S" and
        /// LoggerID "7" give "A/S/7"; FillControls must have set _Logger first.
        /// </summary>
        private string LoggerDescr
        {
            get
            {
                return _Logger.Area + '/' + _Logger.Site + '/' + _Logger.LoggerID;
            }
        }

        public LoggerRecord Logger
        {
            get
            {
                return _Logger;
            }
        }

        /// <summary>
        /// Reports the width of the root layout group rather than the control's own Width.
        /// </summary>
        public int Width
        {
            get 
            {
                return layoutControlGroupRoot.Width;
            }
        }




        #region Set controls

        /////////////////////////////////////////////////////////////////////////
        //  Set controls
        /////////////////////////////////////////////////////////////////////////

        public void FillControls(LoggerRecord aLogger, FormLoggerStyle aStyle, CDLProtocol aProtocol)
        {
            // Clearing _Loaded first makes every TextChanged or EditValueChanged handler raised by
            // the assignments below skip UpdateBackColor and SetActive, so filling never marks
            // fields as changed.
            _Loaded = false;
            _Logger = aLogger;
            _Style = aStyle;
            _Protocol = aProtocol;
            // Resetting this per fill lets SetActive switch the Active combo on again for the
            // newly loaded record.
            _ActiveChangedByUser = false;

            textEditArea.Text = correctPathString(aLogger.Area);
            textEditSite.Text = correctPathString(aLogger.Site);
            textEditLogger.Text = correctPathString(aLogger.LoggerID);
            textEditComment.Text = aLogger.Comment;
            textEditRomID.Text = aLogger.RomID;

            this.fillLoggerStatusListBox(aLogger);

            // Any nonzero general or specific error byte paints the status popup red and starts
            // the blink timer; otherwise the popup takes the memory field's color so it looks like
            // a normal editor.
            if (aLogger.Status1GeneralErrors != 0 || aLogger.Status2SpecificErrors != 0)
            {
                popupContainerEditLoggerStatus.BackColor = Color.Red;
                timerStatusBlinking.Enabled = true;
            }
            else
            {
                popupContainerEditLoggerStatus.BackColor = textEditMemoryUsed.BackColor;
                timerStatusBlinking.Enabled = false;
            }

            this.SetLoggerLanguageComboValue(aLogger.Status6LoggerLanguage);

            textEditMemoryUsed.Text = aLogger.MemoryUsed + " %";
            // Index 0 or 1 follows the MemoryMode bit; GetControlValue maps the index back to the
            // bit so UpdateBackColor can compare it.
            comboBoxEditMemoryType.SelectedIndex = GetMemoryTypeSelectedIndex(aLogger);
            // The Active combo is editable only in Programming style; index 1 means active and 0
            // inactive, the same mapping GetControlValue uses.
            comboBoxEditActive.Enabled = aStyle == FormLoggerStyle.Programming;
            // In Open style the Active selection is left as it was, not taken from the record.
            if (aStyle != FormLoggerStyle.Open)
                comboBoxEditActive.SelectedIndex = aLogger.Active == true ? 1 : 0; 
            dateEditMeasureStart.DateTime = aLogger.MeasureStart;
            dateEditMeasureEnd.DateTime = aLogger.MeasureEnd;
            textEditDailyPeriodStart.Text = aLogger.DayPeriodStart.ToString();
            textEditDailyPeriodEnd.Text = aLogger.DayPeriodEnd.ToString();
            // DateTime.MinValue marks a time that was never saved, so the field keeps its previous
            // text instead of showing that value.
            if (aLogger.FirstValueSaved != DateTime.MinValue)
            {
                textEditFirstValueSaved.Text = aLogger.FirstValueSaved.ToString();
            }
            if (aLogger.LastValueSaved != DateTime.MinValue)
            {
                textEditLastValueSaved.Text = aLogger.LastValueSaved.ToString();
            }

            // Open style shows when the PC downloaded the data: the date part of PCDownloadDate
            // plus PCDownloadTime, so a download date at midnight plus 14:30 shows that day at
            // 14:30. Other styles show the logger clock.
            if (aStyle == FormLoggerStyle.Open)
            {
                layoutControlItemDateTime.Text = global::BriteNo.Properties.Resources.PCDownloadTime;
                if (aLogger.PCDownloadDate != DateTime.MinValue)
                {
                    textEditDateTime.Text = (aLogger.PCDownloadDate.Date + aLogger.PCDownloadTime).ToString();
                }
            }
            else
            {
                layoutControlItemDateTime.Text = global::BriteNo.Properties.Resources.DateTime;
                textEditDateTime.Text = aLogger.DateTime.ToString();
            }

            // Set when at least one counting channel reports an overflow; it decides below whether
            // channel status items are shown.
            bool counterOverflowFound = false;
            // Every frame starts in unusedFrameChannels and is removed once a channel record fills
            // it; any left over are filled with null afterwards.
            FrameChannel[] frameChannelArray = new FrameChannel[4] { 
                frameChannel1, frameChannel2, frameChannel3, frameChannel4 };
            List<FrameChannel> unusedFrameChannels = new List<FrameChannel>(frameChannelArray);
            foreach (ChannelRecord channel in aLogger.ChannelRecords)
            { 
                // Channel Index 0..3 selects overflow bits CounterOverflow1..4; any other Index
                // keeps this default, the first bit.
                LoggerStatusByteA counterOverflowBit = LoggerStatusByteA.CounterOverflow1;
                if (channel.Index == 1)
                    counterOverflowBit = LoggerStatusByteA.CounterOverflow2;
                else if (channel.Index == 2)
                    counterOverflowBit = LoggerStatusByteA.CounterOverflow3;
                else if (channel.Index == 3)
                    counterOverflowBit = LoggerStatusByteA.CounterOverflow4;

                // Only channels in mode 'D' can overflow; for example an Index 2 channel in mode
                // 'D' with CounterOverflow3 set in the status A byte gives true.
                bool counterOverflow = channel.Mode == 'D' && (byte)(aLogger.StatusAMemoryModeOverflow & counterOverflowBit) > 0;
                counterOverflowFound |= counterOverflow;

                // Index 0..3 selects frameChannel1..4, and any other Index falls back to the first
                // frame.
                FrameChannel frameChannel = frameChannel1;
                if (channel.Index == 1)
                    frameChannel = frameChannel2;
                else if (channel.Index == 2)
                    frameChannel = frameChannel3;
                else if (channel.Index == 3)
                    frameChannel = frameChannel4;                

                frameChannel.FillControls(channel, aStyle, true, counterOverflow);

                // If two records share an Index, the later one overwrites the frame and this
                // Remove simply finds nothing left to remove.
                unusedFrameChannels.Remove(frameChannel);
            }
            foreach (FrameChannel frameChannel in unusedFrameChannels)
            // hide unused frameChannels
            { 
                frameChannel.FillControls(null, aStyle, true, false);
            }

            // Status items become visible only when some overflow was found, and then only for
            // enabled channels; indexes with no record stay hidden, and Index values outside 0..3
            // are skipped by Remove.
            if (counterOverflowFound)
            {
                List<int> channelIndexes = new List<int>(new int[4] { 0, 1, 2, 3 });

                foreach (ChannelRecord channel in aLogger.ChannelRecords)
                {
                    if (channel.Index == 0)
                        frameChannel1.layoutControlItemChannelStatus.Visibility = channel.Enabled ? LayoutVisibility.Always : LayoutVisibility.Never;
                    else if (channel.Index == 1)
                        frameChannel2.layoutControlItemChannelStatus.Visibility = channel.Enabled ? LayoutVisibility.Always : LayoutVisibility.Never;
                    else if (channel.Index == 2)
                        frameChannel3.layoutControlItemChannelStatus.Visibility = channel.Enabled ? LayoutVisibility.Always : LayoutVisibility.Never;
                    else if (channel.Index == 3)
                        frameChannel4.layoutControlItemChannelStatus.Visibility = channel.Enabled ? LayoutVisibility.Always : LayoutVisibility.Never;

                    channelIndexes.Remove(channel.Index);
                }
                foreach (int channelIndex in channelIndexes)
                {
                    if (channelIndex == 0)
                        frameChannel1.layoutControlItemChannelStatus.Visibility = LayoutVisibility.Never;
                    else if (channelIndex == 1)
                        frameChannel2.layoutControlItemChannelStatus.Visibility = LayoutVisibility.Never;
                    else if (channelIndex == 2)
                        frameChannel3.layoutControlItemChannelStatus.Visibility = LayoutVisibility.Never;
                    else if (channelIndex == 3)
                        frameChannel4.layoutControlItemChannelStatus.Visibility = LayoutVisibility.Never;
                }
            }
            else
            { 
                frameChannel1.layoutControlItemChannelStatus.Visibility = LayoutVisibility.Never;
                frameChannel2.layoutControlItemChannelStatus.Visibility = LayoutVisibility.Never;
                frameChannel3.layoutControlItemChannelStatus.Visibility = LayoutVisibility.Never;
                frameChannel4.layoutControlItemChannelStatus.Visibility = LayoutVisibility.Never;
            }


            // Loads the address from storage once and caches it in the record, so later fills
            // reuse it; if it is still null the editor keeps its previous text and Tag.
            if (aLogger.Address == null)
                aLogger.Address = StoredLoggers.LoadLoggerAddress(aLogger.Area, aLogger.Site, aLogger.LoggerID);

            if (aLogger.Address != null)
            {
                buttonEditCommunicationInterface.Text = aLogger.Address.ToString();
                // Tag holds the LoggerAddress object itself, while Text holds its string form,
                // which is what change tracking compares.
                buttonEditCommunicationInterface.Tag = aLogger.Address;
            }
            // The communication interface can only be picked in Open style.
            buttonEditCommunicationInterface.Enabled = aStyle == FormLoggerStyle.Open;

            String tabText = null;
            // Only Programming style enables the date/time set button; every other style locks the
            // general editors here, and the Download or Open caption is chosen for the form title.
            if (aStyle == FormLoggerStyle.Programming)
            {
                simpleButtonDateTimeSet.Enabled = true;
                tabText = global::BriteNo.Properties.Resources.CaptionProgramming;
            }
            else
            {
                textEditArea.Properties.ReadOnly = true;
                textEditSite.Properties.ReadOnly = true;
                textEditLogger.Properties.ReadOnly = true;
                textEditComment.Properties.ReadOnly = true;
                textEditLanguage.Properties.ReadOnly = true;
                comboBoxEditMemoryType.Properties.ReadOnly = true;
                dateEditMeasureStart.Properties.ReadOnly = true;
                dateEditMeasureEnd.Properties.ReadOnly = true;
                textEditDailyPeriodStart.Properties.ReadOnly = true;
                textEditDailyPeriodEnd.Properties.ReadOnly = true;
                if (aStyle == FormLoggerStyle.Download)
                {
                    tabText = global::BriteNo.Properties.Resources.CaptionDownload;
                }
                else
                {
                    tabText = global::BriteNo.Properties.Resources.CaptionOpen;
                }
            }
            // The wake-up timer runs only in styles that talk to the logger, Programming and
            // Download.
            if (aStyle == FormLoggerStyle.Programming || aStyle == FormLoggerStyle.Download)
            {
                timerWakeUp.Enabled = true;
            }

            // Needs a non-null ParentForm; the caption reads like "Programming: A/S/7", using the
            // localized caption text.
            ParentForm.Text = tabText + ": " + aLogger.Area + '/' + aLogger.Site + '/' + aLogger.LoggerID;

            // From here on, edits to the editors are tracked against the stored record.
            _Loaded = true;
        }

        /// <summary>
        /// Returns 1 when the MemoryMode bit is set and 0 otherwise, matching the combo's item
        /// order.
        /// </summary>
        private int GetMemoryTypeSelectedIndex(LoggerRecord aLogger)
        {
            if ((byte)(aLogger.StatusAMemoryModeOverflow & LoggerStatusByteA.MemoryMode) == 0)
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// The first item repeats the layout item's caption as a header, followed by two error
        /// lines, a separator and six information lines.
        /// </summary>
        private void fillLoggerStatusListBox(LoggerRecord aLogger)
        {
            listBoxControlLoggerStatus.Items.Clear();
            listBoxControlLoggerStatus.Items.Add(layoutControlItemLoggerStatus.Text);
            listBoxControlLoggerStatus.Items.Add(global::BriteNo.Properties.Resources.StatusByte1GeneralErrors + ": " + this.StatusByte1ToString(aLogger.Status1GeneralErrors));
            listBoxControlLoggerStatus.Items.Add(global::BriteNo.Properties.Resources.StatusByte2SpecificErrors + ": " + aLogger.Status2SpecificErrors.ToString());
            listBoxControlLoggerStatus.Items.Add("------ " + global::BriteNo.Properties.Resources.Information + " ------");
            listBoxControlLoggerStatus.Items.Add(global::BriteNo.Properties.Resources.StatusByte3MemoryLayout + ": " + aLogger.Status3MemoryLayout.ToString());
            listBoxControlLoggerStatus.Items.Add(global::BriteNo.Properties.Resources.StatusByte4LoggerType + ": " + aLogger.Status4LoggerType.ToString());
            listBoxControlLoggerStatus.Items.Add(global::BriteNo.Properties.Resources.StatusByte5FirmwareRevision + ": " + aLogger.Status5FirmwareRevision.ToString());
            listBoxControlLoggerStatus.Items.Add(global::BriteNo.Properties.Resources.StatusByte6LoggerLanguage + ": " + aLogger.Status6LoggerLanguage.ToString());
            listBoxControlLoggerStatus.Items.Add(global::BriteNo.Properties.Resources.StatusByte8SupplyVoltage + ": " + aLogger.Status8SupplyVoltage.ToString());
            listBoxControlLoggerStatus.Items.Add(global::BriteNo.Properties.Resources.StatusByteDAlarmFeatures + ": " + aLogger.StatusDAlarmFeatures.ToString());

            // Selects the general errors line, the entry right after the header.
            listBoxControlLoggerStatus.SelectedIndex = 1;
        }

        /// <summary>
        /// The status byte is cast to char to look up the display name of the language.
        /// </summary>
        private void SetLoggerLanguageComboValue(LoggerStatusByte6 aStatusByte6)
        {
            textEditLanguage.Text = LoggerLCDDictionary.GetLCDLanguageName((char)aStatusByte6);
        }

        /// <summary>
        /// Reverses the language name lookup by comparing the editor text with each localized
        /// resource name; text matching none of them yields Unknown, which then differs from any
        /// known stored language.
        /// </summary>
        private LoggerStatusByte6 GetLoggerLanguageComboValue()
        {
            string loggerLang = textEditLanguage.Text;
            if (loggerLang == global::BriteNo.Properties.Resources.LoggerLangDanish)
                return LoggerStatusByte6.Denmark;
            if (loggerLang == global::BriteNo.Properties.Resources.LoggerLangRomanian)
                return LoggerStatusByte6.Roumania;
            if (loggerLang == global::BriteNo.Properties.Resources.LoggerLangSlovenian)
                return LoggerStatusByte6.Slovenia;
            if (loggerLang == global::BriteNo.Properties.Resources.LoggerLangGerman)
                return LoggerStatusByte6.Germany;
            if (loggerLang == global::BriteNo.Properties.Resources.LoggerLangEnglish)
                return LoggerStatusByte6.GreatBritain;
            if (loggerLang == global::BriteNo.Properties.Resources.LoggerLangFrench)
                return LoggerStatusByte6.France;
            if (loggerLang == global::BriteNo.Properties.Resources.LoggerLangBosnian)
                return LoggerStatusByte6.Bosna;
            if (loggerLang == global::BriteNo.Properties.Resources.LoggerLangHungarian)
                return LoggerStatusByte6.Hungary;
            if (loggerLang == global::BriteNo.Properties.Resources.LoggerLangItalian)
                return LoggerStatusByte6.Italy;
            if (loggerLang == global::BriteNo.Properties.Resources.LoggerLangIndonesian)
                return LoggerStatusByte6.Indonesia;
            if (loggerLang == global::BriteNo.Properties.Resources.LoggerLangJapanese)
                return LoggerStatusByte6.Japan;
            if (loggerLang == global::BriteNo.Properties.Resources.LoggerLangNorwegian)
                return LoggerStatusByte6.Norway;
            if (loggerLang == global::BriteNo.Properties.Resources.LoggerLangPortuguese)
                return LoggerStatusByte6.Portugal;
            if (loggerLang == global::BriteNo.Properties.Resources.LoggerLangPolish)
                return LoggerStatusByte6.Poland;
            if (loggerLang == global::BriteNo.Properties.Resources.LoggerLangRussian)
                return LoggerStatusByte6.Russia;
            if (loggerLang == global::BriteNo.Properties.Resources.LoggerLangSpanish)
                return LoggerStatusByte6.Spain;
            if (loggerLang == global::BriteNo.Properties.Resources.LoggerLangCzech)
                return LoggerStatusByte6.CzechRepublic;
            if (loggerLang == global::BriteNo.Properties.Resources.LoggerLangGermanSPX)
                return LoggerStatusByte6.GermanySPX;
            if (loggerLang == global::BriteNo.Properties.Resources.LoggerLangGermanELIN)
                return LoggerStatusByte6.GermanyELIN;
            if (loggerLang == global::BriteNo.Properties.Resources.LoggerLangEnglishSPX)
                return LoggerStatusByte6.GreatBritainSPX;
            return LoggerStatusByte6.Unknown;
        }

        /// <summary>
        /// A value of exactly ClockNotOk counts as no general error; otherwise the ClockNotOk bit
        /// is cleared and the remaining bits are shown with the enum's ToString.
        /// </summary>
        private string StatusByte1ToString(LoggerStatusByte1 aStatus)
        {
            if (aStatus == LoggerStatusByte1.ClockNotOk)
                return global::BriteNo.Properties.Resources.NoGeneralErrors;
            LoggerStatusByte1 errBits = aStatus & ~LoggerStatusByte1.ClockNotOk;
            return errBits.ToString();
        }

        private void timerStatusBlinking_Tick(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Clicking stops the blink timer and leaves the popup red while the record still has
        /// errors.
        /// </summary>
        private void popupContainerEditLoggerStatus_Click(object sender, EventArgs e)
        {
            timerStatusBlinking.Enabled = false;
            if (_Logger.Status1GeneralErrors != 0 || _Logger.Status2SpecificErrors != 0)
            {
                popupContainerEditLoggerStatus.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Shows NoError or Incorrect depending on both error bytes; before a record is loaded the
        /// default display text is kept.
        /// </summary>
        private void popupContainerEditLoggerStatus_QueryDisplayText(object sender, DevExpress.XtraEditors.Controls.QueryDisplayTextEventArgs e)
        {
            if (_Logger != null)
            {
                if (_Logger.Status1GeneralErrors == 0 && _Logger.Status2SpecificErrors == 0)
                    e.DisplayText = global::BriteNo.Properties.Resources.NoError;
                else
                    e.DisplayText = global::BriteNo.Properties.Resources.Incorrect;
            }
        }

        private void buttonEditCommunicationInterface_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The dialog starts from the record's current address; a null result leaves the editor
            // untouched.
            LoggerAddress address = DialogLoggerAddress.Execute((Form)this.Parent, _Logger.Address);
            if(address != null)
            {
                try
                {
                    buttonEditCommunicationInterface.Text = address.ToString();
                    buttonEditCommunicationInterface.Tag = address;
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(this, ex.Message,
                        global::BriteNo.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Restores the normal color on the general editors and, only in Programming style, on the
        /// programmable ones. It then resets every channel frame and clears the parent FormLogger's
        /// Changed flag, so ParentForm must be a FormLogger.
        /// </summary>
        private void ResetBackColors()
        {
            textEditArea.BackColor = SystemColors.Window;
            textEditSite.BackColor = SystemColors.Window;
            textEditLogger.BackColor = SystemColors.Window;
            textEditComment.BackColor = SystemColors.Window;
            if (_Style == FormLoggerStyle.Programming)
            {
                comboBoxEditMemoryType.BackColor = SystemColors.Window;
                comboBoxEditActive.BackColor = SystemColors.Window;
                textEditLanguage.BackColor = SystemColors.Window;
                dateEditMeasureStart.BackColor = SystemColors.Window;
                dateEditMeasureEnd.BackColor = SystemColors.Window;
                textEditDailyPeriodStart.BackColor = SystemColors.Window;
                textEditDailyPeriodEnd.BackColor = SystemColors.Window;
            }
            frameChannel1.ResetBackColors();
            frameChannel2.ResetBackColors();
            frameChannel3.ResetBackColors();
            frameChannel4.ResetBackColors();

            ((FormLogger)ParentForm).Changed = false;
        }

        /// <summary>
        /// Each field's change handler compares the editor with its stored field and then lets
        /// SetActive switch the logger to active in Programming style.
        /// </summary>
        private void textEditArea_TextChanged(object sender, EventArgs e)
        {
            UpdateBackColor(textEditArea, _Logger.Area);
            this.SetActive();
        }

        private void textEditSite_TextChanged(object sender, EventArgs e)
        {
            UpdateBackColor(textEditSite, _Logger.Site);
            this.SetActive();
        }

        private void textEditLogger_TextChanged(object sender, EventArgs e)
        {
            UpdateBackColor(textEditLogger, _Logger.LoggerID);
            this.SetActive();
        }
        
        private void textEditComment_EditValueChanged(object sender, EventArgs e)
        {
            UpdateBackColor((BaseEdit)sender, _Logger.Comment);
            this.SetActive();
        }

        private void comboBoxEditLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both sides are LoggerStatusByte6 values, since GetControlValue turns the language
            // text back into the enum.
            UpdateBackColor((BaseEdit)sender, _Logger.Status6LoggerLanguage);
            this.SetActive();
        }
        
        private void comboBoxEditMemoryType_TextChanged(object sender, EventArgs e)
        {
            // The stored byte is masked to the MemoryMode bit so the overflow bits in the same
            // byte do not count as a difference.
            UpdateBackColor(comboBoxEditMemoryType, _Logger.StatusAMemoryModeOverflow & LoggerStatusByteA.MemoryMode);
            this.SetActive();
        }

        private void dateEditMeasureStart_TextChanged(object sender, EventArgs e)
        {
            UpdateBackColor(dateEditMeasureStart, _Logger.MeasureStart);
            this.SetActive();
        }

        private void dateEditMeasureEnd_TextChanged(object sender, EventArgs e)
        {
            UpdateBackColor(dateEditMeasureEnd, _Logger.MeasureEnd);
            this.SetActive();
        }

        private void textEditDailyPeriodStart_TextChanged(object sender, EventArgs e)
        {
            // GetControlValue parses the text as an int; unparseable text becomes int.MinValue, so
            // it counts as changed unless the stored value is that same number.
            UpdateBackColor(textEditDailyPeriodStart, _Logger.DayPeriodStart);
            this.SetActive();
        }

        private void textEditDailyPeriodEnd_TextChanged(object sender, EventArgs e)
        {
            UpdateBackColor(textEditDailyPeriodEnd, _Logger.DayPeriodEnd);
            this.SetActive();
        }

        /// <summary>
        /// Only after loading and in Programming style, and only until the user picks an Active
        /// value, does any edit select index 1 (active) in the Active combo.
        /// </summary>
        public void SetActive()
        {
            if (_Loaded && _Style == FormLoggerStyle.Programming && !(_ActiveChangedByUser))
            {
                comboBoxEditActive.SelectedIndex = 1;
            }
        }

        public void LoadSettings(FormLoggerSettings settings)
        {
            // A width of zero or less keeps the popup's existing width.
            if (settings.LoggerStatusPopupWidth > 0)
            {
                popupContainerControlLoggerStatus.Width = settings.LoggerStatusPopupWidth;
            }
        }

        public void StoreSettings(FormLoggerSettings settings)
        {
            settings.LoggerStatusPopupWidth = popupContainerControlLoggerStatus.Width;
        }

        private void comboBoxEditActive_TextChanged(object sender, EventArgs e)
        {
            // Only user changes after loading mark the Active value as chosen by the user, which
            // stops SetActive from overriding it.
            if (_Loaded)
            {
                UpdateBackColor(comboBoxEditActive, _Logger.Active);
                _ActiveChangedByUser = true;
            }
        }

        private void buttonEditCommunicationInterface_EditValueChanged(object sender, EventArgs e)
        {
            // A record with no address compares as an empty string, so an empty editor counts as
            // unchanged.
            UpdateBackColor(buttonEditCommunicationInterface, _Logger.Address != null ? _Logger.Address.ToString() : "");
        }



        /// <summary>
        /// Exposes a static flag shared by all instances; nothing in this file changes it.
        /// </summary>
        public static bool InRefresh
        {
            get { return _InRefresh; }
        }

        /// <summary>
        /// A null stored value is treated as an empty string so that empty trimmed text matches it.
        /// Equals also needs matching types: a stored "North" and editor text "North " compare
        /// equal after trimming, but a boxed int never equals a long. A match restores the normal
        /// color; a mismatch paints yellow and sets Changed, which this method never clears.
        /// </summary>
        private void UpdateBackColor(BaseEdit aControl, object aOldValue)
        {
            if (_Loaded)
            {
                if (aOldValue == null)
                    aOldValue = "";
                if (GetControlValue(aControl).Equals(aOldValue))
                    aControl.BackColor = SystemColors.Window;
                else
                {
                    aControl.BackColor = Color.Yellow;
                    ((FormLogger)ParentForm).Changed = true;
                }
            }
        }

        /// <summary>
        /// Converts an editor into the same type and form as its stored field: trimmed text, the
        /// MemoryMode bit or None, a bool for Active, the language enum, a DateTime or a parsed
        /// int. Any other editor falls back to its raw EditValue.
        /// </summary>
        private object GetControlValue(BaseEdit aControl)
        {
            if (aControl == textEditArea || aControl == textEditSite || aControl == textEditLogger)
                return ((TextEdit)aControl).Text.Trim();
            if(aControl == textEditComment)
                return textEditComment.Text.Trim();
            if (aControl == comboBoxEditMemoryType)    
                return ((ComboBoxEdit)aControl).SelectedIndex == 1 ? LoggerStatusByteA.MemoryMode : LoggerStatusByteA.None;
            if (aControl == comboBoxEditActive)
                return ((ComboBoxEdit)aControl).SelectedIndex == 1;
            if (aControl == textEditLanguage)
                return GetLoggerLanguageComboValue();
            if (aControl == dateEditMeasureStart || aControl == dateEditMeasureEnd)
                return ((DateEdit)aControl).DateTime;
            if (aControl == textEditDailyPeriodStart || aControl == textEditDailyPeriodEnd)
            {
                int i;
                if (int.TryParse(((TextEdit)aControl).Text.Trim(), out i))
                    return i;
                else
                    return int.MinValue;
            }
            if (aControl == buttonEditCommunicationInterface)
                return buttonEditCommunicationInterface.Text.Trim();
            return aControl.EditValue;
        }

        #endregion

     

        #region Write data
        /////////////////////////////////////////////////////////////////////////
        //  Write data
        /////////////////////////////////////////////////////////////////////////
        private void simpleButtonDateTimeSet_Click(object sender, EventArgs e)
        {
            // Hands the date/time write to InvokeLoggerRequest as a LoggerRequest value instead of
            // talking to the protocol in this click handler.
            InvokeLoggerRequest(LoggerRequest.WriteCurrentDateTime);
        }
       
        private void WriteCurrentDateTime()
        {
            try
            {
                // The modem check runs before the protocol write, and any exception from either
                // call is shown in an error box.
                CheckModemConnection();
                DateTime dateTime = _Protocol.WriteCurrentDateTime(_Logger.LoggerID);
                // A DateTime.MinValue result leaves the displayed time unchanged.
                if (dateTime != DateTime.MinValue)
                    textEditDateTime.Text = dateTime.ToString();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message,
                    global::BriteNo.Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Placed after the try/catch so the modem inactivity timer restarts whether the write
            // succeeded or failed.
            ResetModemInactivityTimer();
        }

        #endregion

        /// <summary>
        /// Locks the general editors (aReadOnly true) or unlocks them for correction, taking both
        /// colors from textEditArea's appearance settings. The interface button stays read-only in
        /// Download style either way, and its first button, which opens the address dialog, is
        /// enabled only when editable.
        /// </summary>
        internal void EnableControlsForCorrection(bool aReadOnly)
        {
            Color targetEditColor = aReadOnly ? textEditArea.Properties.AppearanceReadOnly.BackColor : textEditArea.Properties.Appearance.BackColor;
            bool channelButtonReadOnly = aReadOnly || _Style == FormLoggerStyle.Download;
            Color channelButtonColor = channelButtonReadOnly ? textEditArea.Properties.AppearanceReadOnly.BackColor : textEditArea.Properties.Appearance.BackColor;
            textEditArea.Properties.ReadOnly = aReadOnly;
            textEditArea.BackColor = targetEditColor;
            textEditSite.Properties.ReadOnly = aReadOnly;
            textEditSite.BackColor = targetEditColor;
            textEditLogger.Properties.ReadOnly = aReadOnly;
            textEditLogger.BackColor = targetEditColor;
            textEditComment.Properties.ReadOnly = aReadOnly;
            textEditComment.BackColor = targetEditColor;

            buttonEditCommunicationInterface.Properties.ReadOnly = channelButtonReadOnly;
            buttonEditCommunicationInterface.BackColor = channelButtonColor;
            buttonEditCommunicationInterface.Properties.Buttons[0].Enabled = !channelButtonReadOnly;

            // Only frames that have a channel record are switched, using the same Index to frame
            // mapping as FillControls.
            foreach (ChannelRecord channel in _Logger.ChannelRecords)
            {
                if (channel.Index == 0)
                    frameChannel1.EnableControlsForCorrection(aReadOnly);
                else if (channel.Index == 1)
                    frameChannel2.EnableControlsForCorrection(aReadOnly);
                else if (channel.Index == 2)
                    frameChannel3.EnableControlsForCorrection(aReadOnly);
                else if (channel.Index == 3)
                    frameChannel4.EnableControlsForCorrection(aReadOnly);
            }
            // Locking the editors again clears the parent form's Changed flag, while unlocking
            // leaves it unchanged.
            if (aReadOnly)
                ((FormLogger)ParentForm).Changed = false;
        }

    }
}
