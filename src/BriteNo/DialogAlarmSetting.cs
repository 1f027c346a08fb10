/*
 * Edits four alarm records and shows the live alarm state of a connected logger in a modal dialog.
 * Execute loads the records into four source frames, stores the protocol, publishes the dialog
 * through the static Instance and reads each channel's alarm status before showing the form. The
 * Clear and Update buttons only queue a request. The request runs at once, or on a later
 * Application.Idle pass if the protocol is busy. The caller gets the edited records back only if
 * an update was sent to the logger without error.
 */
using SelmeVia.Communication;
using SelmeVia;
using System.Drawing;
using System.Windows.Forms;
using System;
using BriteNo.Properties;
using DevExpress.XtraEditors;

namespace BriteNo {
    public partial class DialogAlarmSetting : DevExpress.XtraEditors.XtraForm {

        /// <summary>
        /// The single pending logger request; while one is pending, further button clicks are
        /// ignored.
        /// </summary>
        enum AlarmRequest { None, ClearAlarms, UpdateSettings };

        /// <summary>
        /// Set only while Execute's modal dialog is open; FormClosing resets it to null.
        /// </summary>
        private static DialogAlarmSetting _Instance;
        /// <summary>
        /// The baseline records; SettingChanged compares the frames' output against these by
        /// reference.
        /// </summary>
        private AlarmRecord[] _Alarms;
        /// <summary>
        /// Becomes true only after UpdateSettings completes, which decides whether Execute returns
        /// records or null.
        /// </summary>
        private bool _AnyChange;
        private AlarmType _AlarmType;
        private CDLProtocol _Protocol;
        private AlarmRequest _AlarmRequest;

        public static DialogAlarmSetting Instance {
            get { return _Instance; }
        }

        /// <summary>
        /// The getter builds a fresh array from the frames on every read. The setter replaces the
        /// baseline and reloads the frames, so the array must hold at least four elements.
        /// </summary>
        public AlarmRecord[] Alarms {
            get { return FromControls(); }
            set {
                _Alarms = value;
                ToControls();
            }
        }

        public bool AnyChange {
            get { return _AnyChange; }
        }

        /// <summary>
        /// Order matters: Alarms must be set before UpdateAlarmStatus, which reads _Alarms.
        /// _Protocol must be set before it too, or no alarm time counters are queried.
        /// </summary>
        public static AlarmRecord[] Execute(Form aOwner, DateTime aLoggerTime, AlarmRecord[] aAlarms, ChannelMask aAlarmStatus, 
                                            AlarmType aAlarmType, CDLProtocol aProtocol) {
            using (DialogAlarmSetting dialog = new DialogAlarmSetting()) {
                dialog.Alarms = aAlarms;
                dialog._Protocol = aProtocol;
                dialog._AlarmType = aAlarmType;
                _Instance = dialog;
                _Instance.UpdateAlarmStatus(aLoggerTime, aAlarmStatus);
                _Instance.ShowDialog(aOwner);
                // Because the getter rereads the frames, a successful update returns the records
                // that were written to the logger.
                return dialog.AnyChange ? dialog.Alarms : null;
            }
        }

        public DialogAlarmSetting() {
            InitializeComponent();
        }

        /// <summary>
        /// Uses the larger of the first source and status frames' label widths so all eight frames
        /// line up. Without a protocol the sources become read-only and the logger controls are
        /// hidden. Subscribing to Idle here lets queued requests retry; FormClosing removes the
        /// handler.
        /// </summary>
        private void DialogAlarmSetting_Shown(object sender, EventArgs e) {
            int labelSize;
            labelSize = Math.Max(frameAlarmSource0.GetMaxlabelSize(), frameAlarmStatus0.GetMaxlabelSize());
            ResizeAlarmSource(labelSize);
            ResizeAlarmStatus(labelSize);
            EnableAlarmSource(_Protocol != null);
            if (_Protocol == null) {
                layoutControlItemClear.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItemUpdate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItemLoggerTime.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            Application.Idle += new EventHandler(Application_Idle);
        }

        private void DialogAlarmSetting_FormClosing(object sender, FormClosingEventArgs e) {
            // A new delegate for the same target and method compares equal, so this removes the
            // handler added in Shown.
            Application.Idle -= new EventHandler(Application_Idle);
            _Instance = null;
        }

        #region Methods

        private void ToControls() {
            frameAlarmSource0.ToControls(_Alarms[0]);
            frameAlarmSource1.ToControls(_Alarms[1]);
            frameAlarmSource2.ToControls(_Alarms[2]);
            frameAlarmSource3.ToControls(_Alarms[3]);
            // A status panel is usable only for a channel slot that holds a record.
            frameAlarmStatus0.Enabled = _Alarms[0] != null;
            frameAlarmStatus1.Enabled = _Alarms[1] != null;
            frameAlarmStatus2.Enabled = _Alarms[2] != null;
            frameAlarmStatus3.Enabled = _Alarms[3] != null;
        }

        private AlarmRecord[] FromControls() {
            AlarmRecord[] settingAlarms = new AlarmRecord[4];
            settingAlarms[0] = frameAlarmSource0.FromControls();
            settingAlarms[1] = frameAlarmSource1.FromControls();
            settingAlarms[2] = frameAlarmSource2.FromControls();
            settingAlarms[3] = frameAlarmSource3.FromControls();
            return settingAlarms;
        }

        /// <summary>
        /// Any element that is not the very object in _Alarms counts as a change, so an equal but
        /// new record also counts; two nulls count as unchanged.
        /// </summary>
        private bool SettingChanged(AlarmRecord[] aAlarms) {
            for (int i = 0; i < 4; i++)
                if (!object.ReferenceEquals(aAlarms[i], _Alarms[i]))
                    return true;
            return false;
        }

        /// <summary>
        /// Shows the logger time, or an empty box for DateTime.MinValue, then walks channels 0 to
        /// 7. Both halves share the four panels through channel % 4.
        /// </summary>
        public void UpdateAlarmStatus(DateTime aLoggerTime, ChannelMask aAlarmStatus)
        {
            Form form = Form.ActiveForm;
            if (form != null)
                form.Cursor = Cursors.WaitCursor;

            if (aLoggerTime == DateTime.MinValue)
                textEditLoggerTime.Text = "";
            else
                textEditLoggerTime.Text = aLoggerTime.ToString();
            // Two attempts at most. The second happens only when the first fails with a
            // ComException of kind TimeoutWithoutData, and it restarts from channel 0. Any other
            // error is logged and ends the loop.
            for (int attempt = 0; attempt < 2; attempt++)
            {
                try
                {
                    // Opens the link with the same address string that UpdateSettings passes.
                    if (_Protocol != null && !_Protocol.Active)
                        _Protocol.Open("00");
                    for (int channel = 0; channel < 8; channel++)
                    {
                        int channelIndex = channel % 4;
                        AlarmRecord record = _Alarms[channelIndex];
                        if (record != null)
                        {
                            // One bit per channel; for example, channel 5 tests mask 0x20 and
                            // writes to panel 1.
                            ChannelMask channelSelect = (ChannelMask)(1 << channel);
                            int alarmTime = 0;
                            bool isAlarm = (aAlarmStatus & channelSelect) != 0;
                            // The counter is queried only for alarmed channels; a non-alarmed
                            // channel, or a null answer, reports time 0.
                            if (isAlarm && _Protocol != null)
                            {
                                CDLAnswerAlarmTimeCounter answer;
                                answer = (CDLAnswerAlarmTimeCounter)_Protocol.SendCommand(
                                            new CDLCommandReadAlarmSetting(AlarmSettingRequest.ChannelAlarmTimeCounter, 
                                                                           channel));
                                if (answer != null)
                                    alarmTime = answer.Value;
                            }
                            // Channels 0–3 update a panel only if its record is a pulse record,
                            // and channels 4–7 only if it is analog. So each panel takes its
                            // status from one of its two channels.
                            bool channelIsPulse = channel < 4;
                            if ((channelIsPulse && record is AlarmRecordPulse) ||
                                (!channelIsPulse && record is AlarmRecordAnalog))
                                UpdateAlarmStatus(channelIndex, isAlarm, alarmTime);
                        }
                    }
                }
                catch (Exception ex)
                {
                    FormBrowse.LogWrite("Programming", ex.Message);
                    if (attempt > 0 || !(ex is ComException) || ((ComException)ex).Kind != ComException.ComExceptionKind.TimeoutWithoutData)
                        break;
                    continue;
                }
                break;
            }

            // Reached after any caught failure as well, since the loop catches every exception
            // itself.
            if (form != null)
                form.Cursor = Cursors.Default;

        }

        /// <summary>
        /// Maps a slot index to its status panel; indices outside 0–3 do nothing.
        /// </summary>
        private void UpdateAlarmStatus(int aChannelIndex, bool isAlarm, int aTime) {
            switch (aChannelIndex) {
                case 0: frameAlarmStatus0.UpdateAlarmStatus(isAlarm, aTime); break;
                case 1: frameAlarmStatus1.UpdateAlarmStatus(isAlarm, aTime); break;
                case 2: frameAlarmStatus2.UpdateAlarmStatus(isAlarm, aTime); break;
                case 3: frameAlarmStatus3.UpdateAlarmStatus(isAlarm, aTime); break;
                default: break;
            }
        }

        private void ResizeAlarmSource(int aLabelWidth) {
            frameAlarmSource0.UpdateSize(aLabelWidth);
            frameAlarmSource1.UpdateSize(aLabelWidth);
            frameAlarmSource2.UpdateSize(aLabelWidth);
            frameAlarmSource3.UpdateSize(aLabelWidth);
        }

        private void ResizeAlarmStatus(int aLabelWidth) {
            frameAlarmStatus0.UpdateSize(aLabelWidth);
            frameAlarmStatus1.UpdateSize(aLabelWidth);
            frameAlarmStatus2.UpdateSize(aLabelWidth);
            frameAlarmStatus3.UpdateSize(aLabelWidth);
        }

        private void EnableAlarmSource(bool aEnabled) {
            frameAlarmSource0.EnableControls(aEnabled);
            frameAlarmSource1.EnableControls(aEnabled);
            frameAlarmSource2.EnableControls(aEnabled);
            frameAlarmSource3.EnableControls(aEnabled);
        }

        private void simpleButtonClear_Click(object sender, EventArgs e) {
            InvokeLoggerRequest(AlarmRequest.ClearAlarms);
        }

        private void simpleButtonUpdate_Click(object sender, EventArgs e) {
            InvokeLoggerRequest(AlarmRequest.UpdateSettings);
        }

        /// <summary>
        /// Ignores the click while another request is pending; otherwise it tries at once and
        /// leaves the request for Idle if the protocol is busy.
        /// </summary>
        private void InvokeLoggerRequest(AlarmRequest aRequest) {
            if (_AlarmRequest != AlarmRequest.None)
                return;
            _AlarmRequest = aRequest;
            ExecuteLoggerRequest();
        }

        /// <summary>
        /// Returns without clearing the request when the protocol is busy, so the next Idle pass
        /// retries it. The request is cleared before it runs, so an Idle pass inside a message box
        /// or progress window cannot start it again. The finally block clears it on failure too.
        /// </summary>
        private void ExecuteLoggerRequest() {
            if (_AlarmRequest == AlarmRequest.None || _Protocol == null || _Protocol.Bussy)
                return;
            try {
                AlarmRequest logRequest = _AlarmRequest;
                _AlarmRequest = AlarmRequest.None;
                switch (logRequest) {
                    case AlarmRequest.ClearAlarms: ClearAlarms(); break;
                    case AlarmRequest.UpdateSettings: UpdateSettings(); break;
                    default: break;
                }
            } finally {
                _AlarmRequest = AlarmRequest.None;
            }
        }

        private void Application_Idle(object sender, EventArgs e) {
            ExecuteLoggerRequest();
        }

        /// <summary>
        /// Sends the clear command only when some panel shows an active alarm. The panels are reset
        /// to no alarm and zero time only after the write returns. On failure they keep their state
        /// and an error box is shown.
        /// </summary>
        private void ClearAlarms() {
            bool anyAlarm = frameAlarmStatus0.AlarmActive || frameAlarmStatus1.AlarmActive || 
                            frameAlarmStatus2.AlarmActive || frameAlarmStatus3.AlarmActive;
            if (anyAlarm) 
                try {
                    _Protocol.SendWriteCommand(new CDLCommandWriteAlarmSetting(AlarmSettingRequest.AlarmStatus, AlarmStatusType.NoAlarmConditions));
                    frameAlarmStatus0.UpdateAlarmStatus(false, 0);
                    frameAlarmStatus1.UpdateAlarmStatus(false, 0);
                    frameAlarmStatus2.UpdateAlarmStatus(false, 0);
                    frameAlarmStatus3.UpdateAlarmStatus(false, 0);
                } catch (Exception exc) {
                    XtraMessageBox.Show(this, Resources.AlarmClearFailed + "\r\n" + exc.Message, 
                                        Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
        }

        /// <summary>
        /// Stops with an information box when nothing differs from the baseline. Otherwise it wires
        /// the progress window and sends both the old and the new records with the alarm type.
        /// </summary>
        private void UpdateSettings() {
            try {
                AlarmRecord[] settingAlarms = FromControls();
                if (!SettingChanged(settingAlarms)) {
                    XtraMessageBox.Show(this, Resources.NoChangePending, ApplicationInfo.ApplicationName, 
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                _Protocol.ProgressChanged = new ProtocolProgressHandler(FormProgressDoubleBarLog.Progress1);
                FormProgressDoubleBarLog.Caption = Resources.AlarmSettingUpdate;
                FormProgressDoubleBarLog.MonospaceFont = false;
                FormProgressDoubleBarLog.CancelPressed += new EventHandler(CommunicationCanceled);
                FormProgressDoubleBarLog.ProgressBar2Visible = false;
                FormProgressDoubleBarLog.Show(this);
                LogWrite(Color.Black, Resources.UpdatingAlarmSetting);

                _Protocol.UpdateAlarmSetting("00", _Alarms, settingAlarms, _AlarmType);
                // Makes the written records the new baseline, so pressing Update again reports no
                // change.
                Alarms = settingAlarms;

                LogWrite(Color.Black, Resources.AlarmSettingSuccessfull);
                FormProgressDoubleBarLog.Label = Resources.AlarmSettingSuccessfull;
                FormProgressDoubleBarLog.Finalize(false);
                frameAlarmSource0.ResetBackColors();
                frameAlarmSource1.ResetBackColors();
                frameAlarmSource2.ResetBackColors();
                frameAlarmSource3.ResetBackColors();
                _AnyChange = true;
            } catch (Exception exc) {
                // Finalizes the progress window and logs the error. The baseline and _AnyChange
                // stay as before, so Execute still returns null unless an earlier update
                // succeeded.
                FormProgressDoubleBarLog.Finalize(false);
                LogWrite(Color.Red, Resources.AlarmSettingFailed + ": " + exc.Message);
                FormProgressDoubleBarLog.Label = Resources.AlarmSettingFailed;
                FormProgressDoubleBarLog.CancelPressed -= new EventHandler(CommunicationCanceled);
            }
        }

        /// <summary>
        /// Bound to the progress window's cancel button; it asks the protocol to cancel the running
        /// transfer.
        /// </summary>
        private void CommunicationCanceled(object sender, EventArgs e) {
            _Protocol.Cancel();
        }

        /// <summary>
        /// Writes each message to the program log under "Programming" in the given colour, and to
        /// the progress window's log.
        /// </summary>
        private void LogWrite(Color aColor, string aMessage) {
            Program.LogFile.Write("Programming", aColor, aMessage);
            FormProgressDoubleBarLog.LogWrite(aMessage);
        }

        #endregion

    }
}
