/*
 * Part of a user control that shows one data logger and its four channel frames. It rearranges the
 * layout into side-by-side, stacked or tabbed forms, writes LCD texts to the device, and polls the
 * device clock and alarm status on a wake-up timer. It also hangs up an idle modem link after a
 * configurable time. Device work goes through a single pending-request slot, _LoggerRequest.
 * InvokeLoggerRequest fills it and runs it at once when the protocol is free; otherwise a later
 * ExecuteLoggerRequest call, such as the Application_Idle handler, picks it up. Path-like text
 * inputs are kept free of characters Windows does not allow in file names.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using SelmeVia;

namespace BriteNo
{
    public partial class FrameLogger : UserControl
    {
        /// <summary>
        /// Layouts applied by SetLayoutType: Vertical puts the logger group left of the channels,
        /// Horizontal puts the channels above the logger, HorizontalReversed puts the channels
        /// below it, and Tabbed puts the groups on tab pages.
        /// </summary>
        public enum LoggerLayoutType
        {
            Vertical,
            Horizontal,
            Tabbed,
            HorizontalReversed
        }

        /// <summary>
        /// Windows file-name-invalid characters, shared by correctPathString, which strips them
        /// from a string, and textEdit_KeyPress, which blocks them while typing.
        /// </summary>
        internal static char[] pathForbiddenChars = new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };
        #region *** resource strings ***
        /// <summary>
        /// Each property reads the localized resource again on every access, so the text follows
        /// the current resource culture.
        /// </summary>
        private static string rsDayPeriodStart { get { return BriteNo.Properties.Resources.DayPeriodStart; } }
        private static string rsDayPeriodEnd { get { return BriteNo.Properties.Resources.DayPeriodEnd; } }
        private static string rsMeasureStart { get { return BriteNo.Properties.Resources.MeasureStart; } }
        private static string rsMeasureEnd { get { return BriteNo.Properties.Resources.MeasureEnd; } }
        private static string rsNumberMode { get { return BriteNo.Properties.Resources.NumberMode; } }
        private static string rsCounterReading { get { return BriteNo.Properties.Resources.CounterReading; } }
        private static string rsMeasurementUnit { get { return BriteNo.Properties.Resources.MeasurementUnit; } }
        private static string rsPreDivider { get { return BriteNo.Properties.Resources.PreDivider; } }
        private static string rsPulseValue { get { return BriteNo.Properties.Resources.PulseValue; } }
        private static string rsDisplayUnit { get { return BriteNo.Properties.Resources.DisplayUnit; } }
        private static string rsLowerScale { get { return BriteNo.Properties.Resources.LowerScale; } }
        private static string rsUpperScale { get { return BriteNo.Properties.Resources.UpperScale; } }
        private static string rsSamplingRate { get { return BriteNo.Properties.Resources.SamplingRate; } }
        private static string rsMemoryThreshold { get { return BriteNo.Properties.Resources.MemoryThreshold; } }
        private static string rsPreviousValue { get { return BriteNo.Properties.Resources.PreviousValue; } }
        private static string rsCurrentValue { get { return BriteNo.Properties.Resources.CurrentValue; } }
        private static string rsChannel { get { return BriteNo.Properties.Resources.Channel; } }
        private static string rsMeasuringConditionsChangedCaption { get { return BriteNo.Properties.Resources.MeasuringConditionsChangedCaption; } }
        private static string rsMeasuringConditionsChangedQuestion { get { return BriteNo.Properties.Resources.MeasuringConditionsChangedQuestion; } }
        #endregion
        
        #region *** Programming Functions ***
        /// <summary>
        /// Sends the texts to the device three per write command, then sets the logger language
        /// status byte, then updates the local copy, the language combo and the status list.
        /// Example: 7 texts give command 0 (texts 0, 1, 2), command 1 (texts 3, 4, 5) and command 2
        /// (text 6 with two empty strings).
        /// </summary>
        private void WriteLCDTexts(LoggerStatusByte6 aLanguage, string[] aTexts)
        {
            try
            {
                // Marks the control busy for the whole transfer; the flag is cleared after the
                // try/catch, so it is reset on success and on failure alike.
                _Bussy = true;
                // Routes protocol progress to the first bar of the shared progress dialog; the
                // second bar is hidden below because only one sequence runs.
                _Protocol.ProgressChanged = new ProtocolProgressHandler(SelmeVia.FormProgressDoubleBarLog.Progress1);
                SelmeVia.FormProgressDoubleBarLog.Caption = BriteNo.Properties.Resources.ProgrammingLCDTexts;
                SelmeVia.FormProgressDoubleBarLog.MonospaceFont = false;
                SelmeVia.FormProgressDoubleBarLog.CancelPressed += new EventHandler(CommunicationCanceled);
                SelmeVia.FormProgressDoubleBarLog.ProgressBar2Visible = false;
                LoggerCommunication.LogProgramming(Color.Black, BriteNo.Properties.Resources.ProgrammingLCDTexts + "...", LoggerDescr);
                SelmeVia.FormProgressDoubleBarLog.Show(this);

                // Stops the modem hang-up timer and redials if the modem is not connected, so the
                // link cannot be dropped during the transfer.
                CheckModemConnection();
                for (int i = 0; i < aTexts.Length; i += 3)
                {
                    string txt1 = aTexts[i];
                    string txt2 = "";
                    string txt3 = "";

                    // Fills the last group with empty strings when the text count is not a
                    // multiple of three.
                    if (i + 1 < aTexts.Length)
                    {
                        txt2 = aTexts[i + 1];
                        if (i + 2 < aTexts.Length)
                            txt3 = aTexts[i + 2];
                    }
                    // Block number i / 3 counts the groups: 0 for texts 0 to 2, 1 for texts 3 to
                    // 5, and so on.
                    _Protocol.SendWriteCommand(new CDLCommandWriteLanguageTexts(i / 3, txt1, txt2, txt3));
                }

                LoggerCommunication.LogProgramming(Color.Black, BriteNo.Properties.Resources.SettingLoggerLanguage + "...", LoggerDescr);
                _Protocol.SendWriteCommand(new CDLCommandWriteStatusBytes(StatusBytesRequest.S4to6, aLanguage));
                LoggerCommunication.LogProgramming(Color.Black, BriteNo.Properties.Resources.ProgrammingLCDTextsSuccessfull, LoggerDescr);
                // Local state is updated only after both device writes returned, so the UI shows
                // the new language only when it was written.
                _Logger._Status6LoggerLanguage = aLanguage;
                SetLoggerLanguageComboValue(aLanguage);
                fillLoggerStatusListBox(_Logger);
                SelmeVia.FormProgressDoubleBarLog.Label = BriteNo.Properties.Resources.ProgrammingLCDTextsSuccessfull;
            }
            catch (Exception ex)
            {
                // Any failure in the loop or the status write ends up here; the texts already sent
                // are not rolled back.
                LoggerCommunication.LogProgramming(Color.Red, BriteNo.Properties.Resources.ReadingLCDTextsFailed + ": " + ex.Message, LoggerDescr);
                SelmeVia.FormProgressDoubleBarLog.Label = BriteNo.Properties.Resources.ReadingLCDTextsFailed;
            }
            // Restarts the modem idle countdown that CheckModemConnection stopped, whatever the
            // outcome.
            ResetModemInactivityTimer();
            _Bussy = false;
            SelmeVia.FormProgressDoubleBarLog.Finalize(false);
        }
        
        /// <summary>
        /// Periodic refresh. It reads the device clock and, if supported, the alarm status, and
        /// raises an AlarmPending request when new alarms appear. It skips the tick while the
        /// protocol is busy, and it never dials a closed modem link; it only reopens direct
        /// connections.
        /// </summary>
        private void timerWakeUP_Tick(object sender, EventArgs e)
        {
            if (_Protocol.Bussy)
                return;

            try
            {
                if (_Protocol.Active == false)
                {
                    if (_Protocol.Communicator is SelmeVia.Communication.ModemCommunicator)
                        return;
                    _Protocol.Open(null);
                }

                // _InRefresh marks the background poll; it is cleared after the catch so it is
                // reset even when a command throws.
                _InRefresh = true;
                _Protocol.ClearCanceled();
                CDLAnswerDateAndTime date = (CDLAnswerDateAndTime)_Protocol.SendCommand(new
                   CDLCommandReadDateAndTime(LoggerDateAndTimeRequest.LoggerDateAndTime));
                if (date != null)
                {
                    _Logger._DateTime = date.DateTime;
                    textEditDateTime.Text = date.DateTime.ToString();
                }

                CDLAnswerAlarmStatus alarm;
                if (_Logger.AlarmConfigContext.AlarmStatusSupported)
                {
                    alarm = (CDLAnswerAlarmStatus)_Protocol.SendCommand(new CDLCommandReadAlarmSetting(AlarmSettingRequest.AlarmStatus));
                    if (alarm != null)
                    {
                        // Updates when any alarm is active, when the status changed, or when the
                        // alarm dialog is open so the dialog always gets the latest reading.
                        if (alarm.Status != ChannelMask.Zero || alarm.Status != _Logger._AlarmStatus || DialogAlarmSetting.Instance != null)
                        {
                            ChannelMask oldStatus = _Logger._AlarmStatus;
                            _Logger._AlarmStatus = alarm.Status;
                            if (DialogAlarmSetting.Instance != null)
                                DialogAlarmSetting.Instance.UpdateAlarmStatus(_Logger._DateTime, alarm.Status);
                            else
                                if (alarm.Status != ChannelMask.Zero && (alarm.Status.ActiveCount > oldStatus.ActiveCount || (alarm.Status.ActiveCount == oldStatus.ActiveCount && alarm.Status != oldStatus)))
                                    _LoggerRequest = LoggerRequest.AlarmPending;
                        }
                    }
                }
            }
            catch
            {
            }
            // Exceptions from the poll are swallowed, so a failed read just waits for the next
            // tick.
            _InRefresh = false;
        }

        /// <summary>
        /// Disabled first so the timer fires once per countdown; ResetModemInactivityTimer rearms
        /// it. The hang-up is dropped if another request is already pending.
        /// </summary>
        private void timerModemInactivity_Tick(object sender, EventArgs e)
        {
            timerModemInactivity.Enabled = false;
            InvokeLoggerRequest(LoggerRequest.HangUp);
        }

        /// <summary>
        /// Only for modem links: stops the idle countdown before a device operation and reconnects
        /// if the line was dropped. Callers restart the countdown with ResetModemInactivityTimer
        /// afterwards.
        /// </summary>
        private void CheckModemConnection()
        {
            if (_Protocol.Communicator is SelmeVia.Communication.ModemCommunicator)
            {
                timerModemInactivity.Enabled = false;
                if ( ! _Protocol.Communicator.Connected )
                    _Protocol.Open(null);
            }
        }
        /// <summary>
        /// Converts ModemConnectionTimeout from minutes to milliseconds, e.g. 2.5 gives 2.5 * 60 *
        /// 1000 = 150000 ms. A result of zero leaves the timer as it is.
        /// </summary>
        internal void ResetModemInactivityTimer()
        {
            if (_Protocol != null && _Protocol.Communicator is SelmeVia.Communication.ModemCommunicator)
            {
                int timeout = (int)(ApplicationOptions.ModemConnectionTimeout * 60 * 1000);
                if (timeout != 0)
                {
                    // Disabling before setting the interval and enabling again restarts the
                    // countdown from the full timeout.
                    timerModemInactivity.Enabled = false;
                    timerModemInactivity.Interval = timeout;
                    timerModemInactivity.Enabled = true;
                }
            }
        }

        #endregion
        /// <summary>
        /// Stops the wake-up timer first so a tick cannot reopen the protocol while it is being
        /// closed.
        /// </summary>
        internal void CloseProgramming()
        {
            timerWakeUp.Enabled = false;
            if (_Protocol != null)
            {
                try
                {
                    LoggerCommunication.CloseCommunication(_Protocol, this);
                }
                catch (Exception e)
                {
                    // ComException failures are not logged; other errors are written to the
                    // programming log in red.
                    if (e is SelmeVia.Communication.ComException == false)
                        LoggerCommunication.LogProgramming(Color.Red, e.Message, this.LoggerDescr);
                    // On a modem link the progress dialog is finalized here so it does not stay
                    // open after a failed close.
                    if (_Protocol.Communicator is SelmeVia.Communication.ModemCommunicator)
                        SelmeVia.FormProgressDoubleBarLog.Finalize(true);
                }
            }
        }
        /// <summary>
        /// Passes the unit refresh to each of the four channel frames.
        /// </summary>
        internal void UpdateUnits()
        {
            frameChannel1.UpdateUnits();
            frameChannel2.UpdateUnits();
            frameChannel3.UpdateUnits();
            frameChannel4.UpdateUnits();
        }

        /// <summary>
        /// In Open style the controls are refilled from the in-memory _Logger after the user
        /// confirms, discarding edits. In Programming and Download style the reload is queued as a
        /// device request. Other styles do nothing.
        /// </summary>
        internal void Reload()
        {
            switch (_Style)
            {
                case FormLoggerStyle.Open:
                    if (XtraMessageBox.Show(this, BriteNo.Properties.Resources.ProgramReloadQuery,
                            ApplicationInfo.ApplicationName, MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                       FillControls(_Logger, FormLoggerStyle.Open, null);
                       EnableControlsForCorrection(true);
                    }
                    break;
                case FormLoggerStyle.Programming:
                case FormLoggerStyle.Download:
                    InvokeLoggerRequest(LoggerRequest.ReloadLogger);
                    break;
            }
        }

        /// <summary>
        /// Prints a preview of the whole layout control, so the output follows the current layout
        /// type.
        /// </summary>
        internal void Print()
        {
            PrintingPreview.ExecutePrintPreview(layoutControl);
        }

        internal void Export()
        {
            DialogExportGridWysiwyg.Execute(layoutControl, "FormLogger");
        }

        /// <summary>
        /// Builds one evaluation row per channel that is enabled and has a non-empty name, then
        /// opens an offline chart over the full time range. Mode 'D' channels are flagged as pulse
        /// channels. No chart is opened when no channel qualifies.
        /// </summary>
        internal void Evaluate(Form owner)
        {
            List<FrameChannelList.RowChannel> inputList = new List<FrameChannelList.RowChannel>();

            for (int i = 0; i < _Logger.ChannelRecords.Count; i++)
            {
                if (_Logger.ChannelRecords[i].Enabled && _Logger.ChannelRecords[i].Name != "")
                {
                    FrameChannelList.RowChannel newRow = new FrameChannelList.RowChannel();
                    newRow.Area        = _Logger.Area;
                    newRow.Site        = _Logger.Site;
                    newRow.LoggerID    = _Logger.LoggerID;
                    newRow.Channel     = _Logger.ChannelRecords[i].Name;
                    newRow.IsPulse     = _Logger.ChannelRecords[i].Mode == 'D';
                    inputList.Add(newRow);
                }
            }

            if (inputList.Count > 0)
            {
                EvaluationNew.FormChart form = EvaluationNew.FormChart.CreateOffline(this.ParentForm);
                form.PrepareEvalOffline(inputList, EvaluationNew.EvaluationContainerOffline.TimeSelectionType.All, null);
                form.EvaluateOffline(owner);
            }
        }
        
        public bool CheckAllChannelsAreDisabled() { return CheckAllLoggerChannelsAreDisabled(_Logger); }

        /// <summary>
        /// Returns true for a null logger and for a logger with no channels; returns false as soon
        /// as any channel is enabled.
        /// </summary>
        public static bool CheckAllLoggerChannelsAreDisabled(LoggerRecord logger)
        {
            if (logger != null)
            {
                foreach (ChannelRecord channel in logger.ChannelRecords)
                    if (channel.Enabled)
                        return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the layout for the chosen type. ChannelsInRow == -1 in tabbed mode gives each
        /// channel its own tab; other values lay out the channels inside the channels group.
        /// Switching away from tabbed first dissolves the tab group and returns every item to the
        /// root or the channels group.
        /// </summary>
        public void SetLayoutType(LayoutSettings layoutSettings)
        {
            // A small minimum size lets the logger group shrink to fit a tab page or one side of
            // the splitter.
            layoutControlGroupLogger.MinSize = new Size(10, 10);
            TabbedControlGroup mainTabbedGroup = layoutControl.Items.FindByName("mainTabbedControlGroup") as TabbedControlGroup;
            if (layoutSettings.LayoutType == LoggerLayoutType.Tabbed)
            {
                // Already split into per-channel tabs (more than the two main pages), so there is
                // nothing to rebuild.
                if (mainTabbedGroup != null && layoutSettings.ChannelsInRow == -1 && mainTabbedGroup.TabPages.Count > 2)
                    return;
                // Suspends layout updates. The per-channel branch ends them directly below; the
                // merge branch ends them through arrangeChannels(4).
                layoutControl.BeginUpdate();
                if (mainTabbedGroup == null)
                {
                    // The tab group is created once and found by this name on later calls.
                    mainTabbedGroup = layoutControl.Root.AddTabbedGroup();
                    mainTabbedGroup.Name = "mainTabbedControlGroup";
                    layoutControlGroupLogger.Move(mainTabbedGroup, InsertType.Top);
                    layoutControlGroupChannels.Move(mainTabbedGroup, InsertType.Top);
                }
                // The channels group is hidden when each channel has its own tab, because its
                // items move onto those tabs.
                layoutControlGroupChannels.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibilityConvertor.FromBoolean(layoutSettings.ChannelsInRow != -1);
                if (layoutSettings.ChannelsInRow == -1)
                {
                    // Each channel item is moved into its own group, whose text becomes the tab
                    // caption, and the group is added as a page of the tab group.
                    LayoutControlGroup group1 = new LayoutControlGroup(layoutControl.Root);
                    group1.Text = layoutControlItemChannel1.Text;
                    group1.Add(layoutControlItemChannel1);
                    group1.Move(mainTabbedGroup, InsertType.Top);
                    
                    LayoutControlGroup group2 = new LayoutControlGroup(layoutControl.Root);
                    group2.Text = layoutControlItemChannel2.Text;
                    group2.Add(layoutControlItemChannel2);
                    group2.Move(mainTabbedGroup, InsertType.Top);
                    
                    LayoutControlGroup group3 = new LayoutControlGroup(layoutControl.Root);
                    group3.Text = layoutControlItemChannel3.Text;
                    group3.Add(layoutControlItemChannel3);
                    group3.Move(mainTabbedGroup, InsertType.Top);
                    
                    LayoutControlGroup group4 = new LayoutControlGroup(layoutControl.Root);
                    group4.Text = layoutControlItemChannel4.Text;
                    group4.Add(layoutControlItemChannel4);
                    group4.Move(mainTabbedGroup, InsertType.Top);
                    layoutControl.EndUpdate();
                }
                else 
                {
                    // Merges per-channel tabs back: the first item of each extra page returns to
                    // the channels group and the page is marked for removal. Pages are removed
                    // after the loop, since removing them during the index walk would shift the
                    // remaining indexes.
                    List<LayoutGroup> groupsToBeDeleted = new List<LayoutGroup>();
                    for (int index = 0; index < mainTabbedGroup.TabPages.Count; index++)
                    {
                        if (mainTabbedGroup.TabPages[index] != layoutControlGroupChannels && mainTabbedGroup.TabPages[index] != layoutControlGroupLogger )
                        {
                            layoutControlGroupChannels.DefaultLayoutType = DevExpress.XtraLayout.Utils.LayoutType.Horizontal;
                            if (mainTabbedGroup.TabPages[index].Items.Count > 0)
                            {
                                DevExpress.XtraLayout.BaseLayoutItem itemToBeMoved = mainTabbedGroup.TabPages[index].Items[0];
                                layoutControlGroupChannels.AddItem(itemToBeMoved);
                                groupsToBeDeleted.Add(mainTabbedGroup.TabPages[index]);
                             }
                        }
                    }
                    foreach (LayoutGroup group in groupsToBeDeleted)
                        mainTabbedGroup.RemoveTabPage(group);
                                    
                    // Tabbed mode with one channels page always uses one row of four.
                    arrangeChannels(4);
                }
                // Shows the first tab page after any rebuild; the splitter is hidden because tabs
                // replace the split view.
                mainTabbedGroup.SelectedTabPageIndex = 0;
                splitterItem1.Visibility = LayoutVisibility.Never;
            }
            else
            {
                layoutControl.BeginUpdate();
                if (mainTabbedGroup != null)
                {
                    // Copies the pages so they can be removed while iterating.
                    ArrayList allTabbedPages = new ArrayList(mainTabbedGroup.TabPages);
                    foreach (DevExpress.XtraLayout.BaseLayoutItem item in allTabbedPages)
                        if (item is LayoutGroup)
                        {
                            mainTabbedGroup.RemoveTabPage(item as LayoutGroup);
                            // The two main groups go back to the root; per-channel pages give
                            // their channel item back to the channels group.
                            if (item == layoutControlGroupChannels || item == layoutControlGroupLogger)
                                layoutControl.Root.Add(item);
                            else if (((LayoutGroup)item).Items.Count > 0)
                                layoutControlGroupChannels.Add(((LayoutGroup)item).Items[0]);
                        }
                    // The now empty tab group is removed, so a later Tabbed call creates a new
                    // one.
                    mainTabbedGroup.Parent.Remove(mainTabbedGroup);
                    layoutControlGroupChannels.Visibility = LayoutVisibility.Always;
                }

                // Each case places one group at a root edge and chains the splitter and the other
                // group next to it, so the splitter always sits between the two groups.
                switch (layoutSettings.LayoutType)
                {
                    case LoggerLayoutType.Vertical:
                       layoutControlGroupLogger.Move(layoutControl.Root, InsertType.Left);
                       splitterItem1.Move(layoutControlGroupLogger, InsertType.Right);
                       layoutControlGroupChannels.Move(splitterItem1, InsertType.Right);
                       break;
                    case LoggerLayoutType.Horizontal:
                        layoutControlGroupChannels.Move(layoutControl.Root, InsertType.Top);
                        splitterItem1.Move(layoutControlGroupChannels, InsertType.Bottom);
                       layoutControlGroupLogger.Move(splitterItem1, InsertType.Bottom);
                       break;
                    case LoggerLayoutType.HorizontalReversed:
                        layoutControlGroupChannels.Move(layoutControl.Root, InsertType.Bottom);
                        splitterItem1.Move(layoutControlGroupChannels, InsertType.Top);
                       layoutControlGroupLogger.Move(splitterItem1, InsertType.Top);
                       break;
                }
                splitterItem1.Visibility = LayoutVisibility.Always;
                arrangeChannels(layoutSettings.ChannelsInRow);
            }
        }

        /// <summary>
        /// Moves the four channel items into 1, 2 or 4 per row and then ends the BeginUpdate opened
        /// by SetLayoutType in cases 4, 2 and 1. Widths are set after EndUpdate so they start from
        /// the laid-out sizes.
        /// </summary>
        private void arrangeChannels(int channelsInRow)
        {
            switch (channelsInRow)
            {
                case 4:
                    layoutControlItemChannel2.Move(layoutControlItemChannel1, InsertType.Right);
                    layoutControlItemChannel3.Move(layoutControlItemChannel2, InsertType.Right);
                    layoutControlItemChannel4.Move(layoutControlItemChannel3, InsertType.Right);
                    layoutControl.EndUpdate();
                    // Equal columns: widths 100, 200, 300 and 400 give (1000) / 4 = 250 each.
                    int columnWidth1 = (layoutControlItemChannel1.Width + layoutControlItemChannel2.Width + layoutControlItemChannel3.Width + layoutControlItemChannel4.Width) / 4;
                    layoutControlItemChannel1.Width = columnWidth1;
                    layoutControlItemChannel2.Width = columnWidth1;
                    layoutControlItemChannel3.Width = columnWidth1;
                    layoutControlItemChannel4.Width = columnWidth1;
                    break;
                case 2:
                    // A 2 x 2 grid: channel 3 under channel 1 and channel 4 under channel 2.
                    layoutControlItemChannel2.Move(layoutControlItemChannel1, InsertType.Right);
                    layoutControlItemChannel3.Move(layoutControlItemChannel1, InsertType.Bottom);
                    layoutControlItemChannel4.Move(layoutControlItemChannel2, InsertType.Bottom);
                    layoutControl.EndUpdate();
                    // Column width averages the first row: widths 300 and 500 give 400 for all
                    // four.
                    int columnWidth = (layoutControlItemChannel1.Width + layoutControlItemChannel2.Width) / 2;
                    layoutControlItemChannel1.Width = columnWidth;
                    layoutControlItemChannel2.Width = columnWidth;
                    layoutControlItemChannel3.Width = columnWidth;
                    layoutControlItemChannel4.Width = columnWidth;
                    break;
                case 1:
                    // One column: each item is stacked under the previous one and widths are left
                    // as laid out.
                    layoutControlItemChannel2.Move(layoutControlItemChannel1, InsertType.Bottom);
                    layoutControlItemChannel3.Move(layoutControlItemChannel2, InsertType.Bottom);
                    layoutControlItemChannel4.Move(layoutControlItemChannel3, InsertType.Bottom);
                    layoutControl.EndUpdate();
                    break;
                default:
                    break;
            }
        }
        #region *** events ***
        /// <summary>
        /// Row 0 is bold on the control background; rows 1 and 2 turn red when their error value is
        /// nonzero; row 3 uses the control's own colors.
        /// </summary>
        private void listBoxControlLoggerStatus_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            if (e.Index == 0)
            {
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                e.Appearance.BackColor = this.BackColor;
            }
            else if (e.Index == 1 && _Logger.Status1GeneralErrors != 0 ||
                            e.Index == 2 && _Logger.Status2SpecificErrors != 0)
            {
                e.Appearance.BackColor = System.Drawing.Color.Red;
            }
            else if (e.Index == 3)
            {
                e.Appearance.ForeColor = this.ForeColor;
                e.Appearance.BackColor = this.BackColor;
            }
        }

        /// <summary>
        /// Rows 0 and 3 can't stay selected; selection moves on to the next row. Setting
        /// SelectedIndex raises this event again, which then finds a different index.
        /// </summary>
        private void listBoxControlLoggerStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxControlLoggerStatus.SelectedIndex == 0)
                listBoxControlLoggerStatus.SelectedIndex++;
            if (listBoxControlLoggerStatus.SelectedIndex == 3)
                listBoxControlLoggerStatus.SelectedIndex++;
        }
        #endregion        

        /// <summary>
        /// Holds one request at a time: a new request is dropped while another is pending. It is
        /// run at once when possible; otherwise it waits for the next ExecuteLoggerRequest call.
        /// </summary>
        internal void InvokeLoggerRequest(LoggerRequest aRequest)
        {
            if (_LoggerRequest != LoggerRequest.None)
                return;
            _LoggerRequest = aRequest;
            ExecuteLoggerRequest();
        }

        /// <summary>
        /// Retries the pending request whenever the application goes idle, which catches requests
        /// deferred while the protocol was busy.
        /// </summary>
        void Application_Idle(object sender, EventArgs e)
        {
            ExecuteLoggerRequest();
        }

        private void form_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult currentResult = ((Form)sender).DialogResult;
        }

        /// <summary>
        /// Runs and clears the pending request. Every request except Export waits while the
        /// protocol is missing or busy; Export only works on the layout and needs no connection.
        /// </summary>
        internal void ExecuteLoggerRequest()
        {
            if (_LoggerRequest == LoggerRequest.None)
                return;
            if (_LoggerRequest != LoggerRequest.Export && (_Protocol == null || _Protocol.Bussy))
                return;

            // The slot is cleared before dispatch so a handler can queue a follow-up through
            // InvokeLoggerRequest, such as CheckTime asking to write the clock.
            LoggerRequest request = _LoggerRequest;
            _LoggerRequest = LoggerRequest.None;

            switch (request)
            {
                case LoggerRequest.WriteCurrentDateTime:
                    WriteCurrentDateTime();
                    break;
                case LoggerRequest.ReloadLogger:
                    ReloadLogger();
                    break;
                case LoggerRequest.Programming:
                    Programming();
                    break;
                case LoggerRequest.Download:
                    Download();
                    break;
                case LoggerRequest.ApplyChanges:
                    ApplyChanges();
                    break;
                case LoggerRequest.PasswordChange:
                    PasswordChange();
                    break;
                case LoggerRequest.AlarmSetting:
                    AlarmSetting();
                    break;
                case LoggerRequest.AlarmPending:
                    AlarmPending();
                    break;
                case LoggerRequest.HangUp:
                    // Hang-up closes the protocol directly, without a progress dialog.
                    _Protocol.Close();
                    break;
                case LoggerRequest.Export:
                    Export();
                    break;
                case LoggerRequest.UpdateLCDTexts:
                    UpdateLCDTexts();
                    break;
            }
        }

        /// <summary>
        /// Offers to set the logger clock when it differs from the PC clock by at least one hour in
        /// either direction. Example: logger 10:00 and PC 11:30 differ by 1.5 h and the user is
        /// asked; 10:00 and 10:59 do not.
        /// </summary>
        internal void CheckTime()
        {
            if (Math.Abs((_Logger.DateTime - DateTime.Now).TotalHours) >= 1)
            {
                if (XtraMessageBox.Show(this, BriteNo.Properties.Resources.LoggerTimeDiffers, 
                                        ApplicationInfo.ApplicationName, MessageBoxButtons.YesNo, 
                                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    InvokeLoggerRequest(LoggerRequest.WriteCurrentDateTime);
                }
            }
        }

        /// <summary>
        /// Returns the string without any character from pathForbiddenChars, e.g. "a/b:c" gives
        /// "abc"; null stays null and an empty string stays empty.
        /// </summary>
        internal static string correctPathString(string pathString)
        {
            if (pathString == null)
                return null;
            string txt = "";
            char c;
            foreach (char cTmp in pathString)
            {
                c = cTmp;
                if (Array.IndexOf(pathForbiddenChars, c) == -1)
                {
                    txt += c;
                }
            }
            return txt;
        }

        /// <summary>
        /// Replaces a typed forbidden character with '\0' so the character itself is not entered;
        /// other keys pass unchanged.
        /// </summary>
        private void textEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Array.IndexOf(pathForbiddenChars, e.KeyChar) >= 0)
                e.KeyChar = '\0';
        }
    }
}
