/*
 * Shows one alarm record's enabled state, lower and upper limits and time interval in editors, and
 * rebuilds a record from them. ToControls loads a record and sets _Loaded; from then on the change
 * handlers compare each editor with the loaded record and tint edited values yellow. FromControls
 * returns the loaded instance when nothing differs, otherwise a new pulse or analog record that
 * keeps the fields these editors do not show. GetMaxlabelSize and UpdateSize let a caller give
 * several of these controls one shared caption width.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraLayout;


namespace BriteNo
{
    public partial class FrameAlarmSource : DevExpress.XtraEditors.XtraUserControl
    {
        #region Private members

       /// <summary>
       /// Record last given to ToControls; it is the baseline for change tinting, and FromControls
       /// returns null while it is null.
       /// </summary>
       private  AlarmRecord _Alarm = null;
       /// <summary>
       /// Becomes true after the first non-null load and is never reset; until then UpdateBackColor
       /// does nothing, so filling the editors on that first load tints nothing.
       /// </summary>
       private bool _Loaded = false;

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public FrameAlarmSource()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// A null record disables the whole layout group and clears _Alarm. Otherwise the record's
        /// Enabled flag maps to combo index 1 (true) or 0 (false), and the one Unit text labels
        /// both limits.
        /// </summary>
        internal void ToControls(AlarmRecord aAlarm)
        {
            if (aAlarm == null)
            {
                layoutControlGroupRoot.Enabled = false;
            }
            else
            {
                layoutControlGroupRoot.Enabled = true;
                // Set before the editor values so that, on later loads, the ValueChanged handlers
                // compare each new value with the new record and find it unchanged.
                this._Alarm = aAlarm;
                comboBoxOperation.SelectedIndex = aAlarm.Enabled ? 1 : 0;
                spinEditLower.Value = (decimal)aAlarm.Lower;
                textEditLowerUnit.Text = aAlarm.Unit;
                spinEditUpper.Value = (decimal)aAlarm.Upper;
                textEditUpperUnit.Text = aAlarm.Unit;
                spinEditTimeInterval.Value = aAlarm.TimeInterval;
                textEditTimeIntervalUnit.Text = aAlarm.TimeIntervalUnit;
                _Loaded = true;
            }

            this._Alarm = aAlarm;
        }

        internal AlarmRecord FromControls()
        {
            if (_Alarm == null)
            {
                return null;
            }
            else
            {
                // Combo index 0 reads as false and any other index as true. When all four editors
                // match the loaded record, the caller gets the very same instance back rather than
                // a copy.
                if (Convert.ToBoolean(comboBoxOperation.SelectedIndex) == _Alarm.Enabled &&
                   (double)spinEditLower.Value == _Alarm.Lower &&
                   (double)spinEditUpper.Value == _Alarm.Upper &&
                   spinEditTimeInterval.Value == _Alarm.TimeInterval)
                {
                    return _Alarm;
                }
                else
                {
                    AlarmRecord result;
                    // Any record that is not an AlarmRecordPulse is handled as an
                    // AlarmRecordAnalog; the pulse or scale fields are copied unchanged.
                    if (_Alarm is AlarmRecordPulse)
                    {
                        result = new AlarmRecordPulse();
                        AlarmRecordPulse resultPulse = (AlarmRecordPulse)result;
                        AlarmRecordPulse alarmPulse = (AlarmRecordPulse)_Alarm;
                        resultPulse._PulseValue = alarmPulse._PulseValue;
                        resultPulse._PreDivider = alarmPulse._PreDivider;
                        resultPulse._DisplayFactor = alarmPulse._DisplayFactor;
                    }
                    else
                    {
                        result = new AlarmRecordAnalog();
                        AlarmRecordAnalog resultAnalog = (AlarmRecordAnalog)result;
                        AlarmRecordAnalog alarmAnalog = (AlarmRecordAnalog)_Alarm;
                        resultAnalog._LowerScale = alarmAnalog._LowerScale;
                        resultAnalog._UpperScale = alarmAnalog._UpperScale;
                        resultAnalog._ZeroScale = alarmAnalog._ZeroScale;
                        resultAnalog._FullScale = alarmAnalog._FullScale;
                    }

                    result.Enabled = Convert.ToBoolean(comboBoxOperation.SelectedIndex);
                    // The int casts drop any fraction of the decimal editor values (12.7 would
                    // become 12); the limit editors are set to whole numbers.
                    result.Lower = (int)spinEditLower.Value;
                    result.Upper = (int)spinEditUpper.Value;
                    result.TimeInterval = (int)spinEditTimeInterval.Value;
                    // Unit, counters and activation time cannot be edited here, so they come
                    // straight from the loaded record.
                    result._Unit = _Alarm._Unit;
                    result._Counter = _Alarm._Counter;
                    result._MaxCounter = _Alarm._MaxCounter;
                    result._TimeActivation = _Alarm._TimeActivation;
                    return result;
                }


            }
        }

        /// <summary>
        /// Each handler passes the loaded record's own value as the baseline to compare against.
        /// </summary>
        private void comboBoxOperation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_Alarm != null)
            {
                UpdateBackColor(comboBoxOperation, _Alarm.Enabled);
            }
        }

        private void spinEditLower_ValueChanged(object sender, EventArgs e)
        {
            if (_Alarm != null)
            {
                UpdateBackColor(spinEditLower, _Alarm.Lower);
            }
        }

        private void spinEditUpper_ValueChanged(object sender, EventArgs e)
        {
            if (_Alarm != null)
            {
                UpdateBackColor(spinEditUpper, _Alarm.Upper);
            }
        }

        private void spinEditTimeInterval_ValueChanged(object sender, EventArgs e)
        {
            if (_Alarm != null)
            {
                UpdateBackColor(spinEditTimeInterval, _Alarm.TimeInterval);
            }
        }

        /// <summary>
        /// The editor value is boxed as bool, int or double depending on the editor, because Equals
        /// on boxed values of different types returns false: (object)5 does not equal (object)5.0,
        /// so a mismatched type would tint an unchanged value yellow.
        /// </summary>
        private void UpdateBackColor(DevExpress.XtraEditors.BaseEdit aControl, object aOldValue)
        {
            if (_Loaded)
            {
                object newValue = null;
                if (aControl == comboBoxOperation)
                {
                    newValue = Convert.ToBoolean(comboBoxOperation.SelectedIndex);
                }
                else if (aControl == spinEditTimeInterval)
                {
                    newValue = (int)((DevExpress.XtraEditors.SpinEdit)aControl).Value;
                }
                else
                {
                    newValue = (double)((DevExpress.XtraEditors.SpinEdit)aControl).Value;
                }

                if (newValue.Equals(aOldValue))
                {
                    aControl.BackColor = SystemColors.Window;
                }
                else
                {
                    aControl.BackColor = Color.Yellow;
                }

            }
        }

        /// <summary>
        /// Clears every tint without comparing values; the read-only unit boxes are never tinted.
        /// </summary>
        internal void ResetBackColors()
        {
            comboBoxOperation.BackColor = SystemColors.Window;
            spinEditLower.BackColor = SystemColors.Window;
            spinEditUpper.BackColor = SystemColors.Window;
            spinEditTimeInterval.BackColor = SystemColors.Window;
        }

        /// <summary>
        /// Measures the four captions in the operation caption's font with the typographic format,
        /// wrapping at 2048 pixels, rounds each width to whole pixels and returns the widest one.
        /// </summary>
        internal int GetMaxlabelSize()
        {
            Graphics g = CreateGraphics();
            Font font = layoutControlItemOperation.AppearanceItemCaption.Font;
            int maxSize = 0;
            int textWidth;

            SizeF textSize = g.MeasureString(layoutControlItemOperation.Text, font, 2048, StringFormat.GenericTypographic);
            maxSize = (int)Math.Round(textSize.Width);

            textSize = g.MeasureString(layoutControlItemLower.Text, font, 2048, StringFormat.GenericTypographic);
            textWidth = (int)Math.Round(textSize.Width);
            if (textWidth > maxSize)
            {
                maxSize = textWidth;
            }
            textSize = g.MeasureString(layoutControlItemUpper.Text, font, 2048, StringFormat.GenericTypographic);
            textWidth = (int)Math.Round(textSize.Width);
            if (textWidth > maxSize)
            {
                maxSize = textWidth;
            }
            textWidth = (int)Math.Round(g.MeasureString(layoutControlItemInterval.Text, font, 2048, StringFormat.GenericTypographic).Width);
            if (textWidth > maxSize)
            {
                maxSize = textWidth;
            }

            return maxSize;
        }


        /// <summary>
        /// Applies one caption width to all four captioned items and keeps their heights; passing
        /// the largest GetMaxlabelSize result from several controls lines up their editors.
        /// </summary>
        internal void UpdateSize(int aLabelWidth)
        {
            layoutControlItemOperation.TextSize = new Size(aLabelWidth, layoutControlItemOperation.TextSize.Height);
            layoutControlItemLower.TextSize = new Size(aLabelWidth, layoutControlItemLower.TextSize.Height);
            layoutControlItemUpper.TextSize = new Size(aLabelWidth, layoutControlItemUpper.TextSize.Height); ;
            layoutControlItemInterval.TextSize = new Size(aLabelWidth, layoutControlItemInterval.TextSize.Height);
        }

        /// <summary>
        /// Toggles ReadOnly rather than Enabled, so the values stay visible while editing is
        /// blocked; the unit boxes stay read-only either way.
        /// </summary>
        internal void EnableControls(bool aEnabled)
        {
            comboBoxOperation.Properties.ReadOnly = !aEnabled;
            spinEditLower.Properties.ReadOnly = !aEnabled;
            spinEditUpper.Properties.ReadOnly = !aEnabled;
            spinEditTimeInterval.Properties.ReadOnly = !aEnabled;
        }
    }
}
