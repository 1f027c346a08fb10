/*
 * Edits one logger channel, showing either the pulse (counter) settings or the analogue settings
 * of a ChannelRecord, and turns the edits back into a new record. FillControls loads a record,
 * keeps it in _Channel and calls setupControls to show, hide and lock the fields for that channel
 * type and form style. Each change handler compares its control with the loaded record through
 * GetControlValue and UpdateBackColor. A field that differs is painted yellow, the parent form's
 * Changed flag is set, and SetActive is called on the owning FrameLogger. GetNewValues then builds
 * a fresh record from the controls and reports, as SettingChange flags, how far the edits affect
 * the measurement, or returns Error after showing a message.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using BriteNo.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace BriteNo
{
  public partial class FrameChannel : DevExpress.XtraEditors.XtraUserControl
  {
    /// <summary>
    /// Indices of the three fixed items of comboBoxAMeasuringIntervalUnit. FillControls, the
    /// interval list builder and GetControlValue all rely on this order.
    /// </summary>
    const int coMeasuringIntevalSeconds = 0;
    const int coMeasuringIntevalMinutes = 1;
    const int coMeasuringIntevalHours = 2;

    /// <summary>
    /// Record currently shown, and the reference every change handler compares against. It is
    /// replaced on every FillControls call, including the refill after a mode switch.
    /// </summary>
    internal ChannelRecord _Channel;
    /// <summary>
    /// Last values entered for the other channel type, kept by the mode handler so that switching
    /// back and forth restores them instead of starting from an empty record.
    /// </summary>
    private ChannelRecord _ChannelOldPulse;
    private ChannelRecord _ChannelOldAnalog;
    /// <summary>
    /// Form style passed to FillControls. It decides editability in setupControls and which checks
    /// GetNewValues and the handlers run.
    /// </summary>
    private FormLoggerStyle _Style;
    /// <summary>
    /// Stays false until the first FillControls completes. Until then UpdateBackColor ignores the
    /// events fired while the controls are filled, and the mode handler does nothing.
    /// </summary>
    private Boolean _Loaded;
    /// <summary>
    /// True while the pulse fields are shown. It is set in setupControls and read by GetNewValues
    /// and UpdateUnits to pick the record type.
    /// </summary>
    Boolean _Pulse;
    /// <summary>
    /// NumberMode of the record as first loaded, or as reloaded with aResetMode, for example "3A".
    /// The mode combo and GetNewValues compare the current mode with it, so switching away and back
    /// again counts as unchanged.
    /// </summary>
    private String _OriginalMode;
    FrameLogger _FrameLogger;

		/// <summary>
		/// Owning FrameLogger, found lazily as the grandparent control and then cached. The cast
		/// throws if the panel is not hosted two levels below a FrameLogger, and Parent must
		/// already be set when a handler first needs it.
		/// </summary>
		private FrameLogger FrameLogger
		{
			get
			{
				if (_FrameLogger == null)
				{ _FrameLogger = (FrameLogger)this.Parent.Parent; }
				return _FrameLogger;
			}
		}


    public FrameChannel()
    {
      InitializeComponent();
    }


    /// <summary>
    /// Loads a record into the controls. A null record shows only the common fields, sets the
    /// operation to its first item and leaves every field read-only. For a real record, its type
    /// decides which setupControls branch runs and which type-specific values are copied. aOverflow
    /// only matters for pulse records, where it writes the overflow text into the status field.
    /// </summary>
    public void FillControls(ChannelRecord aRecord, FormLoggerStyle aStyle, Boolean aResetMode, Boolean aOverflow)
    {
      _Style = aStyle;
      _Channel = aRecord;

      if (aRecord == null)
      {
        comboBoxOperation.SelectedIndex = 0;
        setupControls(false, false);
      }
      else
      {
        // Keeps the first mode seen, so refills caused by a mode switch still compare against it.
        // aResetMode makes the current record the new baseline.
        if (_OriginalMode == null || aResetMode)
        { _OriginalMode = aRecord.NumberMode; }
        // Only the first character of NumberMode is shown, so "3A" appears as "3".
        textEditChannelNumber.Text = aRecord.NumberMode.Substring(0, 1);
        textEditChannelName.Text = FrameLogger.correctPathString(aRecord.Name);
        textEditChannelComment.Text = aRecord.Comment;

        memoEditUserMemo.Lines = aRecord.UserMemo;
        // The popup editor shows only the first memo line; the full memo is edited in its
        // dropdown.
        popupContainerEditUserMemo.EditValue = memoEditUserMemo.Lines[0];
        // The PC memo is loaded only in Programming style; in other styles setupControls collapses
        // its panel.
        if (aStyle == FormLoggerStyle.Programming)
        { memoEditUserMemoPC.Lines = aRecord.UserMemoPC; }

        // Operation index 1 means enabled and index 0 means disabled. GetNewValues and
        // GetControlValue read it the same way.
        comboBoxOperation.SelectedIndex = aRecord._Enabled ? 1 : 0;
        if (aRecord is ChannelRecordAnalog)
        {
          // Mode index 1 is analogue and index 0 is pulse, which matches the letter
          // GetControlValue appends for the mode combo.
          comboBoxChannelMode.SelectedIndex = 1;
          setupControls(false, true);
          ChannelRecordAnalog xRecord = aRecord as ChannelRecordAnalog;
          spinEditALowerValue.Value = (Decimal)xRecord.LowerScale;
          textEditALowerValueUnit.Text = xRecord.MeasurementUnit;
          spinEditAUpperValue.Value = (Decimal)xRecord.UpperScale;
          textEditAUpperValueUnit.Text = xRecord.MeasurementUnit;
          comboBoxAAnalogueUnit.Text = xRecord.MeasurementUnit;
          // Picks the largest unit that fits. One hour or more is shown in hours; otherwise any
          // whole-minute part is shown as total minutes; otherwise seconds are used. 5400 s shows
          // "1.5" hours, 90 s has Minutes 1 and shows "1.5" minutes, and 30 s shows "30" seconds.
          if (xRecord.SamplingRate.TotalHours >= 1)
          {
            // The interval text is set before the unit index because the unit handler reads the
            // current text and looks it up in the rebuilt list, falling back to the first item if
            // it is missing.
            comboBoxAMeasuringInterval.Text = xRecord.SamplingRate.TotalHours.ToString("0.#");
            comboBoxAMeasuringIntervalUnit.SelectedIndex = coMeasuringIntevalHours;
          }
          else if (xRecord.SamplingRate.Minutes != 0)
          {
            comboBoxAMeasuringInterval.Text = xRecord.SamplingRate.TotalMinutes.ToString("0.#");
            comboBoxAMeasuringIntervalUnit.SelectedIndex = coMeasuringIntevalMinutes;
          }
          else if (xRecord.SamplingRate.TotalSeconds > 0.05)
          {
            comboBoxAMeasuringInterval.Text = xRecord.SamplingRate.TotalSeconds.ToString("0.#");
            comboBoxAMeasuringIntervalUnit.SelectedIndex = coMeasuringIntevalSeconds;
          }
          else if (xRecord.SamplingRate.Ticks == 0)
          {
            comboBoxAMeasuringIntervalUnit.SelectedIndex = coMeasuringIntevalSeconds;
            comboBoxAMeasuringInterval.Text = "";
          }
          spinEditAMemoryTreshold.Value = (Decimal)xRecord.MemoryThreshold;
          textEditAMemoryTresholdUnit.Text = xRecord.MeasurementUnit;
        }
        else if (aRecord is ChannelRecordPulse)
        {
          comboBoxChannelMode.SelectedIndex = 0;
          setupControls(true, false);
          ChannelRecordPulse xRecord = aRecord as ChannelRecordPulse;
          spinEditDCounterReading.Value = (Decimal)xRecord.CounterReading;
          textEditDCounterUnit.Text = xRecord.MeasurementUnit;
          comboBoxDPulseUnit.Text = xRecord.MeasurementUnit;
          spinEditDPredivider.Value = (Decimal)xRecord.PreDivider;
          spinEditDPulseValue.Value = (Decimal)xRecord.PulseValue;
          comboBoxDFlowrateUnit.Text = xRecord.DisplayUnit;
          if (aOverflow)
          { textEditStatus.Text = Resources.CounterOverflow; }
        }
      }
      // From here on UpdateBackColor compares values, so later refills after a mode switch are
      // compared too, against the new _Channel.
      _Loaded = true;
    }


    /// <summary>
    /// Shows the field groups of one channel type and sets every editor's read-only state.
    /// xReadOnly stays true unless a type is given and the style is Programming, so a null record,
    /// or any other style, leaves everything locked. The unit lists are reloaded from
    /// UnitCollection on each call.
    /// </summary>
    private void setupControls(Boolean isPulse, Boolean isAnalogue)
    {
      // Suspends painting of this window while many layout items change visibility; the call with
      // a zero handle at the end releases it. Reading Handle creates the window handle if it does
      // not exist yet.
      LockWindowUpdate(this.Handle);
      Boolean xReadOnly = true;
      LayoutVisibility xiPulse = LayoutVisibility.Never;
      if (isPulse)
      {
        xiPulse = LayoutVisibility.Always;
        xReadOnly = _Style != FormLoggerStyle.Programming;
      }
      LayoutVisibility xiAnalogue = LayoutVisibility.Never;
      if (isAnalogue)
      {
        xiAnalogue = LayoutVisibility.Always;
        xReadOnly = _Style != FormLoggerStyle.Programming;
      }

      comboBoxChannelMode.Properties.ReadOnly = xReadOnly;
      textEditChannelName.Properties.ReadOnly = xReadOnly;
      textEditChannelComment.Properties.ReadOnly = xReadOnly;
      popupContainerEditUserMemo.BackColor = textEditChannelName.BackColor;
      comboBoxOperation.Properties.ReadOnly = xReadOnly;
      popupContainerEditUserMemo.Properties.TextEditStyle = xReadOnly ? TextEditStyles.DisableTextEditor : TextEditStyles.Standard;
      memoEditUserMemo.Properties.ReadOnly = xReadOnly;
      // In Programming style the PC memo is visible but read-only, and Tab skips the user memo. In
      // other styles the popup is shrunk to the user memo and the PC memo panel is collapsed.
      if (_Style == FormLoggerStyle.Programming)
      {
        memoEditUserMemoPC.Properties.ReadOnly = true;
        memoEditUserMemo.TabStop = false;
      }
      else
      {
        popupContainerUserMemo.ClientSize = memoEditUserMemo.Size;
        splitContainerUserMemo.Panel2Collapsed = true;
      }

      layoutControlItemDCounterReading.Visibility = xiPulse;
      spinEditDCounterReading.Properties.ReadOnly = xReadOnly;
      layoutControlItemDCounterUnit.Visibility = xiPulse;
      layoutControlItemDPulseUnit.Visibility = xiPulse;
      comboBoxDPulseUnit.Properties.ReadOnly = xReadOnly;
      layoutControlItemDUnits.Visibility = xiPulse;
      simpleButtonDUnits.Enabled = !xReadOnly;
      layoutControlItemDPredivider.Visibility = xiPulse;
      spinEditDPredivider.Properties.ReadOnly = xReadOnly;
      layoutControlItemDPulseValue.Visibility = xiPulse;
      spinEditDPulseValue.Properties.ReadOnly = xReadOnly;
      layoutControlItemDPulseValueUnit.Visibility = xiPulse;
      layoutControlItemDFlowrateUnit.Visibility = xiPulse;
      comboBoxDFlowrateUnit.Properties.ReadOnly = xReadOnly;
      layoutControlItemDUnits1.Visibility = xiPulse;
      simpleButtonDUnitsFlow.Enabled = !xReadOnly;

      layoutControlItemALowerValue.Visibility = xiAnalogue;
      spinEditALowerValue.Properties.ReadOnly = xReadOnly;
      layoutControlItemALowerValueUnit.Visibility = xiAnalogue;
      layoutControlItemAUpperValue.Visibility = xiAnalogue;
      spinEditAUpperValue.Properties.ReadOnly = xReadOnly;
      layoutControlItemAUpperValueUnit.Visibility = xiAnalogue;
      layoutControlItemAAnalogueUnit.Visibility = xiAnalogue;
      comboBoxAAnalogueUnit.Properties.ReadOnly = xReadOnly;
      layoutControlItemAUnits.Visibility = xiAnalogue;
      simpleButtonAUnits.Enabled = !xReadOnly;
      layoutControlItemAMeasuringInterval.Visibility = xiAnalogue;
      comboBoxAMeasuringInterval.Properties.ReadOnly = xReadOnly;
      layoutControlItemAMeasuringIntervalUnit.Visibility = xiAnalogue;
      comboBoxAMeasuringIntervalUnit.Properties.ReadOnly = xReadOnly;
      layoutControlItemAMemoryTreshold.Visibility = xiAnalogue;
      spinEditAMemoryTreshold.Properties.ReadOnly = xReadOnly;
      layoutControlItemAMemoryTresholdUnit.Visibility = xiAnalogue;

      // The analogue list uses GetMeasurementUnits(false) and the pulse list uses (true).
      // GetNewValues looks units up with the same flags.
      String[] xNewAnalogueUnits = UnitCollection.GetMeasurementUnits(false);
      comboBoxAAnalogueUnit.Properties.Items.Clear();
      foreach (String xUnit in xNewAnalogueUnits)
      { comboBoxAAnalogueUnit.Properties.Items.Add(xUnit); }

      String[] xNewMeasurementUnits = UnitCollection.GetMeasurementUnits(true);
      comboBoxDPulseUnit.Properties.Items.Clear();
      foreach (String xUnit in xNewMeasurementUnits)
      { comboBoxDPulseUnit.Properties.Items.Add(xUnit); }

      String[] xNewDisplayUnits = UnitCollection.GetDisplayUnits(true, false);
      comboBoxDFlowrateUnit.Properties.Items.Clear();
      foreach (String xUnit in xNewDisplayUnits)
      { comboBoxDFlowrateUnit.Properties.Items.Add(xUnit); }

      // GetNewValues and UpdateUnits read this to choose between the pulse and analogue branches.
      _Pulse = isPulse;
      LockWindowUpdate((IntPtr)0);
    }

    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    private static extern bool LockWindowUpdate(IntPtr hWndLock);


    /// <summary>
    /// Clears the yellow change marks of the editable fields. The second group is reset only in
    /// Programming style, the only style in which setupControls makes those fields editable.
    /// </summary>
    public void ResetBackColors()
    {
      textEditChannelName.BackColor = SystemColors.Window;
      textEditChannelComment.BackColor = SystemColors.Window;
      popupContainerEditUserMemo.BackColor = SystemColors.Window;
      memoEditUserMemo.BackColor = SystemColors.Window;

      spinEditDCounterReading.BackColor = SystemColors.Window;
      comboBoxDPulseUnit.BackColor = SystemColors.Window;
      spinEditDPulseValue.BackColor = SystemColors.Window;
      comboBoxDFlowrateUnit.BackColor = SystemColors.Window;

      spinEditALowerValue.BackColor = SystemColors.Window;
      spinEditAUpperValue.BackColor = SystemColors.Window;
      comboBoxAAnalogueUnit.BackColor = SystemColors.Window;

      if (_Style == FormLoggerStyle.Programming)
      {
        comboBoxChannelMode.BackColor = SystemColors.Window;
        comboBoxOperation.BackColor = SystemColors.Window;
        spinEditDPredivider.BackColor = SystemColors.Window;
        comboBoxAMeasuringInterval.BackColor = SystemColors.Window;
        comboBoxAMeasuringIntervalUnit.BackColor = SystemColors.Window;
        spinEditAMemoryTreshold.BackColor = SystemColors.Window;
      }
    }


    // ======================================================================
    #region Changed state handling


    private void comboBoxChannelMode_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Saves the values entered so far as the record for the mode being left, ignoring errors. It
      // then shows the stored record for the target mode, or a new record that carries only the
      // channel index. GetNewValues must run before FillControls, because FillControls changes
      // _Pulse and the control values.
      if (_Loaded)
      {
        ChannelRecord xRecord;
        if (comboBoxChannelMode.SelectedIndex == 0)
        {
          GetNewValues(true, out _ChannelOldAnalog);
          xRecord = _ChannelOldPulse;
          if (xRecord == null)
          {
            // no pulse record so far ==> set up a new one
            xRecord = new ChannelRecordPulse(_Channel._Index); // only the index of the channel is preserved
          }
        }
        else
        {
          GetNewValues(true, out _ChannelOldPulse);
          xRecord = _ChannelOldAnalog;
          if (xRecord == null)
          {
            // no analog record so far ==> set up a new one
            xRecord = new ChannelRecordAnalog(_Channel._Index); // only the index of the channel is preserved
          }
        }
        // aResetMode is false so _OriginalMode is kept, which clears the yellow mark on the mode
        // combo when the loaded mode is chosen again.
        FillControls(xRecord, _Style, false, false);
        if (_Channel != null)
        {
          UpdateBackColor(comboBoxChannelMode, _OriginalMode);
          FrameLogger.SetActive();
        }
      }
    }


    private void textEditChannelName_TextChanged(object sender, EventArgs e)
    {
      if (_Channel != null)
      {
        // GetControlValue trims the text, so trailing spaces alone do not mark the name as
        // changed, and a null stored name counts as empty.
        UpdateBackColor(textEditChannelName, _Channel.Name);
        FrameLogger.SetActive();
      }
    }


    private void textEditChannelComment_TextChanged(object sender, EventArgs e)
    {
      if (_Channel != null)
      {
        UpdateBackColor(textEditChannelComment, _Channel.Comment);
        FrameLogger.SetActive();
      }
    }


    private void popupContainerEditUserMemo_TextChanged(object sender, System.EventArgs e)
    {
      if (memoEditUserMemo.Lines.Length == 0)
      { memoEditUserMemo.Text = popupContainerEditUserMemo.Text; }
      else
      {
        String[] xLines = memoEditUserMemo.Lines;
        xLines[0] = popupContainerEditUserMemo.Text;
        memoEditUserMemo.Lines = xLines;
      }
    }

    /// <summary>
    /// Blocks a printable character on a memo line that already holds 50 characters. The row is
    /// found by counting line feeds before the caret. For "ab\r\ncd" with the caret at the end, one
    /// '\n' is found, so row 1 ("cd") is checked. Control characters such as Backspace and Enter
    /// always pass.
    /// </summary>
    private void memoEditUserMemo_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (!Char.IsControl(e.KeyChar))
      {
        MemoEdit xEdit = (MemoEdit)sender;
        String aText = xEdit.Text.Substring(0, xEdit.SelectionStart);
        Int32 xRow = 0;
        Int32 xIndex = 0;
        while ((xIndex = aText.IndexOf('\n', xIndex)) >= 0)
        { ++xIndex; ++xRow; }
        e.Handled = ((xEdit.Lines.Length > 0) && (xEdit.Lines[xRow].Length >= 50));
      }
    }

    private void memoEditUserMemo_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
    {
      Boolean xChanged = false;
      String xNewValue = "";
      String[] xNewLines = ((String)e.NewValue).Split(new String[] { "\r\n" }, StringSplitOptions.None);
      Int32 i;
      for (i = 0; i < 5 && i < xNewLines.Length; i++)
      {
        if (xNewLines[i].Length > 50)
        {
          if (i < 4)
          {
            // Array.Resize fills the new slot with null, and concatenating null yields just the
            // carried text.
            if (i + 1 == xNewLines.Length)
            { Array.Resize(ref xNewLines, i + 2); }
            xNewLines[i + 1] = xNewLines[i].Substring(50) + xNewLines[i + 1];
          }
          xNewLines[i] = xNewLines[i].Substring(0, 50);
          xChanged = true;
        }
        xNewValue += xNewLines[i] + "\r\n";
      }

      if (xChanged)
      {
        e.NewValue = xNewValue;
      }
    }

    /// <summary>
    /// Keeps the popup text equal to the first memo line, then compares all memo lines with the
    /// stored memo.
    /// </summary>
    private void memoEditUserMemo_EditValueChanged(object sender, System.EventArgs e)
    {
      if (memoEditUserMemo.Lines.Length > 0)
      { popupContainerEditUserMemo.Text = memoEditUserMemo.Lines[0]; }
      else
      { popupContainerEditUserMemo.Text = ""; }
      UpdateBackColor(memoEditUserMemo, _Channel.UserMemo);
      FrameLogger.SetActive();
    }

    private void memoEditUserMemoPC_EditValueChanged(object sender, System.EventArgs e)
    {
      // The PC memo only updates its colour and does not call SetActive.
      UpdateBackColor(memoEditUserMemoPC, _Channel.UserMemoPC);
    }


    private void comboBoxOperation_SelectedIndexChanged(object sender, EventArgs e)
    {
      // With no record loaded the state is compared against false, so index 0 then shows as
      // unchanged.
      UpdateBackColor(comboBoxOperation, _Channel != null && _Channel.Enabled);
      if (_Channel != null)
      {
        FrameLogger.SetActive();
      }
    }


    private void spinEditDCounterReading_ValueChanged(object sender, EventArgs e)
    {
      // Skipped in Download style, so counter reading changes are never marked there.
      if (_Channel != null && _Style != FormLoggerStyle.Download)
      {
        UpdateBackColor(spinEditDCounterReading, ((ChannelRecordPulse)_Channel).CounterReading);
        FrameLogger.SetActive();
      }
    }


    private void comboBoxDPulseUnit_TextChanged(object sender, EventArgs e)
    {
      // Copies the chosen pulse unit into the read-only labels beside the counter reading and the
      // pulse value before the change check.
      textEditDCounterUnit.Text = comboBoxDPulseUnit.Text;
      textEditDPulseValueUnit.Text = comboBoxDPulseUnit.Text;
      if (_Channel != null)
      {
        UpdateBackColor(comboBoxDPulseUnit, ((ChannelRecordPulse)_Channel).MeasurementUnit);
        FrameLogger.SetActive();
      }
    }


    private void spinEditDPredivider_ValueChanged(object sender, EventArgs e)
    {
      if (_Channel != null)
      {
        UpdateBackColor(spinEditDPredivider, ((ChannelRecordPulse)_Channel).PreDivider);
        FrameLogger.SetActive();
      }
    }


    private void spinEditDPulseValue_ValueChanged(object sender, EventArgs e)
    {
      // Checked only while the field is editable, so values written into it while it is read-only
      // are not marked.
      if (_Channel != null && !spinEditDPulseValue.Properties.ReadOnly)
      {
        UpdateBackColor(spinEditDPulseValue, ((ChannelRecordPulse)_Channel).PulseValue);
        FrameLogger.SetActive();
      }
    }


    private void comboBoxDFlowrateUnit_TextChanged(object sender, EventArgs e)
    {
      if (_Channel != null)
      {
        UpdateBackColor(comboBoxDFlowrateUnit, ((ChannelRecordPulse)_Channel).DisplayUnit);
        FrameLogger.SetActive();
      }
    }


    private void spinEditALowerValue_ValueChanged(object sender, EventArgs e)
    {
      if (_Channel != null)
      {
        UpdateBackColor(spinEditALowerValue, ((ChannelRecordAnalog)_Channel).LowerScale);
        FrameLogger.SetActive();
      }
    }


    private void spinEditAUpperValue_ValueChanged(object sender, EventArgs e)
    {
      if (_Channel != null)
      {
        UpdateBackColor(spinEditAUpperValue, ((ChannelRecordAnalog)_Channel).UpperScale);
        FrameLogger.SetActive();
      }
    }


    private void comboBoxAAnalogueUnit_TextChanged(object sender, EventArgs e)
    {
      // Copies the analogue unit into the three read-only labels beside the lower value, upper
      // value and memory threshold.
      textEditALowerValueUnit.Text = comboBoxAAnalogueUnit.Text;
      textEditAUpperValueUnit.Text = comboBoxAAnalogueUnit.Text;
      textEditAMemoryTresholdUnit.Text = comboBoxAAnalogueUnit.Text;
      if (_Channel != null)
      {
        UpdateBackColor(comboBoxAAnalogueUnit, ((ChannelRecordAnalog)_Channel).MeasurementUnit);
        FrameLogger.SetActive();
      }
    }


    private void comboBoxAMeasuringInterval_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (_Channel != null)
      {
        // GetControlValue turns the number and unit into a TimeSpan, so "60" seconds and "1"
        // minute both match a stored rate of one minute.
        UpdateBackColor(comboBoxAMeasuringInterval, ((ChannelRecordAnalog)_Channel).SamplingRate);
        FrameLogger.SetActive();
      }
    }


    /// <summary>
    /// Rebuilds the interval choices for the selected unit. The previous number is kept if the new
    /// list contains it; otherwise the first item is selected. Switching from "30" seconds to
    /// minutes keeps "30", while switching from "0.5" seconds to minutes selects "1". Values below
    /// one second are formatted with the current culture, which matches the Double.TryParse in
    /// GetControlValue.
    /// </summary>
    private void comboBoxAMeasuringIntervalUnit_SelectedIndexChanged(object sender, EventArgs e)
    {
      String xNumeric = comboBoxAMeasuringInterval.Text;
      comboBoxAMeasuringInterval.Properties.Items.Clear();
      switch (comboBoxAMeasuringIntervalUnit.SelectedIndex)
      {
        case coMeasuringIntevalSeconds:
          comboBoxAMeasuringInterval.Properties.Items.Add((0.1).ToString());
          comboBoxAMeasuringInterval.Properties.Items.Add((0.2).ToString());
          comboBoxAMeasuringInterval.Properties.Items.Add((0.5).ToString());
          comboBoxAMeasuringInterval.Properties.Items.Add("1");
          comboBoxAMeasuringInterval.Properties.Items.Add("2");
          comboBoxAMeasuringInterval.Properties.Items.Add("3");
          comboBoxAMeasuringInterval.Properties.Items.Add("4");
          comboBoxAMeasuringInterval.Properties.Items.Add("5");
          comboBoxAMeasuringInterval.Properties.Items.Add("6");
          comboBoxAMeasuringInterval.Properties.Items.Add("10");
          comboBoxAMeasuringInterval.Properties.Items.Add("12");
          comboBoxAMeasuringInterval.Properties.Items.Add("15");
          comboBoxAMeasuringInterval.Properties.Items.Add("20");
          comboBoxAMeasuringInterval.Properties.Items.Add("30");
          comboBoxAMeasuringInterval.Properties.Items.Add("45");
          break;
        case coMeasuringIntevalMinutes:
          comboBoxAMeasuringInterval.Properties.Items.Add("1");
          comboBoxAMeasuringInterval.Properties.Items.Add("2");
          comboBoxAMeasuringInterval.Properties.Items.Add("3");
          comboBoxAMeasuringInterval.Properties.Items.Add("4");
          comboBoxAMeasuringInterval.Properties.Items.Add("5");
          comboBoxAMeasuringInterval.Properties.Items.Add("6");
          comboBoxAMeasuringInterval.Properties.Items.Add("10");
          comboBoxAMeasuringInterval.Properties.Items.Add("12");
          comboBoxAMeasuringInterval.Properties.Items.Add("15");
          comboBoxAMeasuringInterval.Properties.Items.Add("20");
          comboBoxAMeasuringInterval.Properties.Items.Add("30");
          comboBoxAMeasuringInterval.Properties.Items.Add("45");
          break;
        case coMeasuringIntevalHours:
          comboBoxAMeasuringInterval.Properties.Items.Add("1");
          comboBoxAMeasuringInterval.Properties.Items.Add("2");
          comboBoxAMeasuringInterval.Properties.Items.Add("3");
          comboBoxAMeasuringInterval.Properties.Items.Add("4");
          comboBoxAMeasuringInterval.Properties.Items.Add("6");
          comboBoxAMeasuringInterval.Properties.Items.Add("8");
          comboBoxAMeasuringInterval.Properties.Items.Add("12");
          comboBoxAMeasuringInterval.Properties.Items.Add("24");
          break;
      }
      Int32 xIndex = comboBoxAMeasuringInterval.Properties.Items.IndexOf(xNumeric);
      if (xIndex < 0) { xIndex = 0; }
      comboBoxAMeasuringInterval.SelectedIndex = xIndex;

      if (_Channel != null)
      {
        // Compared as a TimeSpan, the same way as the number combo.
        UpdateBackColor(comboBoxAMeasuringIntervalUnit, ((ChannelRecordAnalog)_Channel).SamplingRate);
        FrameLogger.SetActive();
      }
    }


    private void spinEditAMemoryTreshold_ValueChanged(object sender, EventArgs e)
    {
      if (_Channel != null)
      {
        UpdateBackColor(spinEditAMemoryTreshold, ((ChannelRecordAnalog)_Channel).MemoryThreshold);
        FrameLogger.SetActive();
      }
    }


    /// <summary>
    /// Builds a new record of the shown type from the controls and ORs a SettingChange flag for
    /// each field that differs from _Channel. Name, comment, memos and operation give
    /// KeepsMeasurement; a changed counter reading gives ClearsMeasurement; mode, units, scales,
    /// divider, pulse value, rate and threshold give ChangesMeasurement. With aIgnoreErrors false,
    /// a bad unit, unknown conversion, non-positive interval or enabled channel without a name
    /// shows a message and returns Error, with aChannelRecord left null.
    /// </summary>
    internal SettingChange GetNewValues(Boolean aIgnoreErrors, out ChannelRecord aChannelRecord)
    { // returns whether something has really changed
      SettingChange xResult = SettingChange.None;
      aChannelRecord = null;
      ChannelRecord xResultChannel;
      if (_Pulse)
      { xResultChannel = new ChannelRecordPulse(); }
      else
      { xResultChannel = new ChannelRecordAnalog(); }

      // The index always comes from _Channel, so the record stays bound to this channel whatever
      // its mode.
      xResultChannel._Index = _Channel.Index;

      xResultChannel._Name = textEditChannelName.Text.Trim();
      if (xResultChannel._Name != _Channel._Name)
      { xResult |= SettingChange.KeepsMeasurement; }
      xResultChannel._Comment = textEditChannelComment.Text.Trim();
      if (xResultChannel._Comment != _Channel._Comment)
      { xResult |= SettingChange.KeepsMeasurement; }
      Int32 i;
      // Writes exactly five slots in each memo, padding missing lines with empty strings and
      // ignoring lines beyond five. A fresh record's UserMemo and UserMemoPC must therefore hold
      // at least five entries.
      for (i = 0; i < 5 && i < memoEditUserMemo.Lines.Length; i++)
      { xResultChannel.UserMemo[i] = memoEditUserMemo.Lines[i]; }
      for (i = memoEditUserMemo.Lines.Length; i < 5; i++)
      { xResultChannel.UserMemo[i] = ""; }
      for (i = 0; i < 5 && i < memoEditUserMemoPC.Lines.Length; i++)
      { xResultChannel.UserMemoPC[i] = memoEditUserMemoPC.Lines[i]; }
      for (i = memoEditUserMemoPC.Lines.Length; i < 5; i++)
      { xResultChannel.UserMemoPC[i] = ""; }
      // Stops at the first differing line, since one flag is enough.
      for (i = 0; i < 5; i++)
      {
        if (xResultChannel.UserMemo[i] != _Channel.UserMemo[i] || xResultChannel.UserMemoPC[i] != _Channel.UserMemoPC[i])
        { xResult |= SettingChange.KeepsMeasurement; break;  }
      }

      xResultChannel._Enabled = (comboBoxOperation.SelectedIndex == 1);
      if (xResultChannel._Enabled != _Channel._Enabled)
      { xResult |= SettingChange.KeepsMeasurement; }

      if (_Pulse)
      {
        ChannelRecordPulse xResultPulse = (ChannelRecordPulse)xResultChannel;
        // The mode string is the index plus a letter, so index 2 gives "3D". It differs from
        // _OriginalMode when the channel was loaded as analogue.
        xResultPulse._NumberMode = string.Concat((_Channel.Index + 1).ToString(), 'D');
        if (xResultPulse._NumberMode != _OriginalMode) 
        { xResult |= SettingChange.ChangesMeasurement; }

        xResultPulse._CounterReading = (Double)spinEditDCounterReading.Value;
        // The reading counts as changed only beyond a millionth of the old pulse value. With
        // PulseValue 0.01, a difference above 0.00000001 sets ClearsMeasurement.
        if (Math.Abs(xResultPulse._CounterReading - ((ChannelRecordPulse)_Channel)._CounterReading) > (((ChannelRecordPulse)_Channel).PulseValue / 1000000))
        { xResult |= SettingChange.ClearsMeasurement; }

        xResultPulse._MeasurementUnit = comboBoxDPulseUnit.Text.Trim();
        if (xResultPulse._MeasurementUnit != ((ChannelRecordPulse)_Channel)._MeasurementUnit)
        { xResult |= SettingChange.ChangesMeasurement; }

        xResultPulse._PreDivider = (Int32)spinEditDPredivider.Value;
        if (xResultPulse._PreDivider != ((ChannelRecordPulse)_Channel)._PreDivider)
        { xResult |= SettingChange.ChangesMeasurement; }

        xResultPulse._PulseValue = (Double)spinEditDPulseValue.Value;
        if (xResultPulse._PulseValue != ((ChannelRecordPulse)_Channel)._PulseValue)
        { xResult |= SettingChange.ChangesMeasurement; }

        xResultPulse._DisplayUnit = comboBoxDFlowrateUnit.Text.Trim();
        // The pair of measurement unit and display unit must exist in UnitCollection. Errors are
        // skipped in Download style or with aIgnoreErrors; if no unit is then found, the display
        // factor keeps the new record's default.
        Unit xKey = UnitCollection.GetUnitByKey(true, xResultChannel._MeasurementUnit, false, xResultPulse._DisplayUnit);
        if ((xKey == null) && (!aIgnoreErrors) && (_Style != FormLoggerStyle.Download))
        {
          String aMessage = Resources.UnitSettingNotValid + " " + Resources.Channel + " " + _Channel.NumberMode;
          if (!String.IsNullOrEmpty(_Channel.Name))
          { aMessage += " " + _Channel.Name; }
          XtraMessageBox.Show(this, aMessage, SelmeVia.ApplicationInfo.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

          comboBoxDPulseUnit.Focus();
          return SettingChange.Error;
        }
        if (xKey != null)
        { xResultPulse._DisplayFactor = Unit.CorrectDisplayFactor(xKey.DisplayFactor); }
        if (xResultPulse._DisplayUnit != ((ChannelRecordPulse)_Channel)._DisplayUnit)
        { xResult |= SettingChange.ChangesMeasurement; }
        aChannelRecord = xResultPulse;
      }
      else
      {
        ChannelRecordAnalog xResultAnalog = (ChannelRecordAnalog)xResultChannel;
        xResultAnalog._NumberMode = string.Concat((_Channel.Index + 1).ToString(), 'A');
        if (xResultAnalog._NumberMode != _OriginalMode) 
        { xResult |= SettingChange.ChangesMeasurement; }

        xResultAnalog._LowerScale = (Double)spinEditALowerValue.Value;
        if (xResultAnalog._LowerScale != ((ChannelRecordAnalog)_Channel)._LowerScale)
        { xResult |= SettingChange.ChangesMeasurement; }

        xResultAnalog._UpperScale = (Double)spinEditAUpperValue.Value;
        if (xResultAnalog._UpperScale != ((ChannelRecordAnalog)_Channel)._UpperScale)
        { xResult |= SettingChange.ChangesMeasurement; }

        xResultAnalog._MeasurementUnit = comboBoxAAnalogueUnit.Text.Trim();
        // Analogue units are looked up with the unit itself as both keys.
        Unit xKey = UnitCollection.GetUnitByKey(false, xResultAnalog._MeasurementUnit, false, xResultAnalog._MeasurementUnit);
        if ((xKey == null) && (!aIgnoreErrors) && (_Style != FormLoggerStyle.Download))
        {
          String aMessage = Resources.UnitSettingNotValid + " " + Resources.Channel + " " + _Channel.NumberMode;
          if (!String.IsNullOrEmpty(_Channel.Name))
          { aMessage += " " + _Channel.Name; }
          XtraMessageBox.Show(this, aMessage, SelmeVia.ApplicationInfo.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

          comboBoxAAnalogueUnit.Focus();
          return SettingChange.Error;
        }
        if (xResultAnalog._MeasurementUnit != ((ChannelRecordAnalog)_Channel)._MeasurementUnit)
        {
          // In Programming style a unit change needs a known conversion from the old unit. If
          // GetUnitRecalcFactor returns NaN, the method stops with a message naming the old and
          // new units.
          if ((!aIgnoreErrors) && (_Style == FormLoggerStyle.Programming))
          {
            Double aChangeFactor = FrameLogger.GetUnitRecalcFactor(xResultAnalog.MeasurementUnit, ((ChannelRecordAnalog)_Channel)._MeasurementUnit);
            if (Double.IsNaN(aChangeFactor))
            {
              String aMessage = Resources.UnitConversionNotKnown + FrameLogger.GetSettingDescr(xResultAnalog.Name, rsMeasurementUnit, ((ChannelRecordAnalog)_Channel)._MeasurementUnit, xResultAnalog.MeasurementUnit);
              XtraMessageBox.Show(this, aMessage, SelmeVia.ApplicationInfo.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
              comboBoxAAnalogueUnit.Focus();
              return SettingChange.Error;
            }
          }
          xResult |= SettingChange.ChangesMeasurement;
        }

        // Empty or unparsable interval text yields zero ticks. That is rejected in any style
        // unless errors are ignored.
        xResultAnalog._SamplingRate = (TimeSpan)GetControlValue(comboBoxAMeasuringInterval);
        if ((xResultAnalog._SamplingRate.Ticks <= 0) && (!aIgnoreErrors))
        {
          XtraMessageBox.Show(this, Resources.InvalidMeasuringInterval, SelmeVia.ApplicationInfo.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          comboBoxAMeasuringInterval.Focus();
          return SettingChange.Error;
        }
        if (xResultAnalog._SamplingRate != ((ChannelRecordAnalog)_Channel)._SamplingRate)
        { xResult |= SettingChange.ChangesMeasurement; }

        xResultAnalog._MemoryThreshold = (Double)spinEditAMemoryTreshold.Value;
        if (xResultAnalog._MemoryThreshold != ((ChannelRecordAnalog)_Channel)._MemoryThreshold)
        { xResult |= SettingChange.ChangesMeasurement; }

        // Zero scale and full scale are not editable here and are carried over from the loaded
        // record.
        xResultAnalog._ZeroScale = ((ChannelRecordAnalog)_Channel)._ZeroScale;
        xResultAnalog._FullScale = ((ChannelRecordAnalog)_Channel)._FullScale;
      }

      // Checked last, so unit and interval errors are reported first. The message uses the first
      // character of NumberMode as the channel number.
      if (xResultChannel.Enabled && String.IsNullOrEmpty(xResultChannel.Name) && (!aIgnoreErrors))
      {
        XtraMessageBox.Show(Resources.Channel + " " + xResultChannel.NumberMode.Substring(0, 1) + ": " + Resources.EnabledChannelWithoutName);
        return SettingChange.Error;
      }

      aChannelRecord = xResultChannel;
      return xResult;
    }


    /// <summary>
    /// Compares the control's current value with the stored value by Equals on boxed objects, so
    /// both must have the same type. Spin fields use Double, the predivider Int32, the interval
    /// TimeSpan, the operation Boolean, and text fields trimmed String. A null stored value counts
    /// as an empty string. A match restores the window colour; a difference paints yellow and sets
    /// Changed on the parent FormLogger, which is never cleared here.
    /// </summary>
    private void UpdateBackColor(BaseEdit aControl, Object aOldValue)
    {
      if (_Loaded)
      {
        if (aOldValue == null) 
        { aOldValue = ""; }
        if (GetControlValue(aControl).Equals(aOldValue))
        { aControl.BackColor = SystemColors.Window; }
        else
        {
          aControl.BackColor = Color.Yellow;
          ((FormLogger)ParentForm).Changed = true;
        }
      }
    }


    /// <summary>
    /// Memo variant: compares the line count, then each line in order. Any difference marks both
    /// the memo and the popup editor yellow.
    /// </summary>
    private void UpdateBackColor(MemoEdit aControl, String[] aOldValue)
    {
      if (_Loaded)
      {
        String[] xNewValue = aControl.Lines;
        Boolean xModified = (xNewValue.Length != aOldValue.Length);
        if (!xModified)
        {
          for (int i = 0; i < xNewValue.Length; i++)
          {
            if (xNewValue[i] != aOldValue[i])
            { xModified = true; break; }
          }
        }
        if (xModified)
        {
          aControl.BackColor = Color.Yellow;
          popupContainerEditUserMemo.BackColor = Color.Yellow;
          ((FormLogger)ParentForm).Changed = true;
        }
        else
        {
          aControl.BackColor = SystemColors.Window;
          popupContainerEditUserMemo.BackColor = SystemColors.Window;
        }
      }
    }


    /// <summary>
    /// Maps each editor to the value type its record field uses. UpdateBackColor and GetNewValues
    /// both depend on this mapping.
    /// </summary>
    private Object GetControlValue(BaseEdit aControl)
    {
      if (aControl == comboBoxChannelMode)
      { return _Channel.Index + 1 + (comboBoxChannelMode.SelectedIndex == 1 ? "A" : "D"); }

      if (aControl == textEditChannelName || aControl == textEditChannelComment ||
        aControl == comboBoxDPulseUnit || aControl == comboBoxDFlowrateUnit ||
        aControl == comboBoxAAnalogueUnit)
      { return aControl.Text.Trim(); }

      if (aControl == spinEditDCounterReading || aControl == spinEditDPulseValue ||
        aControl == spinEditALowerValue || aControl == spinEditAUpperValue ||
        aControl == spinEditAMemoryTreshold)
      {
        return (Double)((SpinEdit)aControl).Value;
      }

      if (aControl == spinEditDPredivider)
      { return (Int32)((SpinEdit)aControl).Value; }

      // Both interval combos yield the combined TimeSpan. "1.5" with minutes gives 1.5 ×
      // 600,000,000 = 900,000,000 ticks, which is 90 seconds. Empty or non-numeric text, or an
      // unknown unit index, gives zero.
      if (aControl == comboBoxAMeasuringInterval || aControl == comboBoxAMeasuringIntervalUnit)
      {
        if (String.IsNullOrEmpty(comboBoxAMeasuringInterval.Text))
        { return new TimeSpan(0); }

        Double xInterval;
        if (!Double.TryParse(comboBoxAMeasuringInterval.Text, out xInterval))
        { return new TimeSpan(0); }

        switch (comboBoxAMeasuringIntervalUnit.SelectedIndex)
        {
          case coMeasuringIntevalSeconds:
            return new TimeSpan((Int64)(xInterval * TimeSpan.TicksPerSecond));
          case coMeasuringIntevalMinutes:
            return new TimeSpan((Int64)(xInterval * TimeSpan.TicksPerMinute));
          case coMeasuringIntevalHours:
            return new TimeSpan((Int64)(xInterval * TimeSpan.TicksPerHour));
          default:
            return new TimeSpan(0);
        }
      }

      if (aControl == comboBoxOperation)
      {
        // Index 0, or no selection (-1), counts as disabled.
        if (((ComboBoxEdit)aControl).SelectedIndex <= 0)
        { return false; }
        else
        { return true; }
      }

      // Any other control returns its raw EditValue.
      return aControl.EditValue;
    }


    private void simpleButtonUnits_Click(object sender, EventArgs e)
    {
      // Shared Click handler for all three unit buttons. When DialogUnits.Execute returns true,
      // the owning FrameLogger's UpdateUnits is called.
      if (DialogUnits.Execute(ParentForm))
      { this.FrameLogger.UpdateUnits(); }
    }


    /// <summary>
    /// Reloads only the unit lists of the channel type currently shown.
    /// </summary>
    internal void UpdateUnits()
    {
      if (_Pulse)
      {
        UpdateUnits(comboBoxDPulseUnit, UnitCollection.GetMeasurementUnits(true));
        UpdateUnits(comboBoxDFlowrateUnit, UnitCollection.GetDisplayUnits(true, false));
      }
      else
      {
        UpdateUnits(comboBoxAAnalogueUnit, UnitCollection.GetMeasurementUnits(false));
      }
    }

    /// <summary>
    /// Replaces the items and keeps the old text if it is still listed; otherwise the first unit is
    /// selected. Changing the text lets the combo's TextChanged handler compare the new unit with
    /// the record.
    /// </summary>
    private void UpdateUnits(ComboBoxEdit aComboBox, String[] aUnitList)
    {
      String xOldValue = aComboBox.Text;
      aComboBox.Properties.Items.Clear();
      aComboBox.Properties.Items.AddRange(aUnitList);
      Int32 xIndex = aComboBox.Properties.Items.IndexOf(xOldValue);
      if (xIndex < 0)
      { xIndex = 0; }
      aComboBox.SelectedIndex = xIndex;
    }


    #endregion


    // ======================================================================
    #region Other functionality


    internal void EnableControlsForCorrection(Boolean aReadOnly)
    {
      // Both colours come from the name editor, so every field switches consistently. aReadOnly
      // true locks the common fields.
      Color xBackColor = aReadOnly ? textEditChannelName.Properties.AppearanceReadOnly.BackColor : textEditChannelName.Properties.Appearance.BackColor;
      textEditChannelName.Properties.ReadOnly = aReadOnly;
      textEditChannelName.BackColor = xBackColor;

      textEditChannelComment.Properties.ReadOnly = aReadOnly;
      textEditChannelComment.BackColor = xBackColor;

      popupContainerEditUserMemo.Properties.ReadOnly = aReadOnly;
      popupContainerEditUserMemo.BackColor = xBackColor;

      // The user memo stays locked in Open style, while the PC memo is editable only in Open
      // style.
      memoEditUserMemo.Properties.ReadOnly = aReadOnly || _Style == FormLoggerStyle.Open;
      memoEditUserMemo.BackColor = memoEditUserMemo.Properties.ReadOnly ? textEditChannelName.Properties.AppearanceReadOnly.BackColor : textEditChannelName.Properties.Appearance.BackColor;

      memoEditUserMemoPC.Properties.ReadOnly = aReadOnly || _Style != FormLoggerStyle.Open;
      memoEditUserMemoPC.BackColor = memoEditUserMemoPC.Properties.ReadOnly ? textEditChannelName.Properties.AppearanceReadOnly.BackColor : textEditChannelName.Properties.Appearance.BackColor;

      if (_Channel is ChannelRecordPulse)
			{
				// Download style leaves the type-specific fields unchanged. The predivider,
				// interval and threshold are not touched by this method in any style.
				if (_Style != FormLoggerStyle.Download)
				{
					spinEditDCounterReading.Properties.ReadOnly = aReadOnly;
					spinEditDCounterReading.BackColor = xBackColor;

					comboBoxDPulseUnit.Properties.ReadOnly = aReadOnly;
					comboBoxDPulseUnit.BackColor = xBackColor;
					simpleButtonDUnits.Enabled = !aReadOnly;

					spinEditDPulseValue.Properties.ReadOnly = aReadOnly;
					spinEditDPulseValue.BackColor = xBackColor;

					comboBoxDFlowrateUnit.Properties.ReadOnly = aReadOnly;
					comboBoxDFlowrateUnit.BackColor = xBackColor;
					simpleButtonDUnitsFlow.Enabled = !aReadOnly;
				}
			}
			else
			{
				if (_Style != FormLoggerStyle.Download)
				{
					spinEditALowerValue.Properties.ReadOnly = aReadOnly;
					spinEditALowerValue.BackColor = xBackColor;
					spinEditAUpperValue.Properties.ReadOnly = aReadOnly;
					spinEditAUpperValue.BackColor = xBackColor;
					comboBoxAAnalogueUnit.Properties.ReadOnly = aReadOnly;
					comboBoxAAnalogueUnit.BackColor = xBackColor;
					simpleButtonAUnits.Enabled = !aReadOnly;
				}
			}
		}


    private void textEditChannelName_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Characters listed in FrameLogger.pathForbiddenChars are replaced by NUL so they are not
      // inserted. Upper casing and the 8-character limit come from the editor's properties.
      if (Array.IndexOf(FrameLogger.pathForbiddenChars, e.KeyChar) >= 0)
      { e.KeyChar = '\0'; }
    }
		private void popupContainerEditUserMemo_QueryCloseUp(object sender, CancelEventArgs e)
		{
		}
		/// <summary>
		/// Localised setting labels; rsMeasurementUnit is passed to FrameLogger.GetSettingDescr in
		/// GetNewValues.
		/// </summary>
		private static string rsNumberMode { get => Resources.NumberMode; }
		private static string rsCounterReading { get => Resources.CounterReading; }
		private static string rsMeasurementUnit { get => Resources.MeasurementUnit; }
		private static string rsPreDivider { get => Resources.PreDivider; }
		private static string rsPulseValue { get => Resources.PulseValue; }
		private static string rsDisplayUnit { get => Resources.DisplayUnit; }
		private static string rsLowerScale { get => Resources.LowerScale; }
		private static string rsUpperScale { get => Resources.UpperScale; }
		private static string rsSamplingRate { get => Resources.SamplingRate; }
		private static string rsMemoryThreshold { get => Resources.MemoryThreshold; }
		#endregion


		// ======================================================================
		#region Auxiliary, handling of interface to DialogConfigComplete

		public String GetNewName()
    {
      // A channel whose operation is set to disabled (index 0) reports no name, so null is
      // returned; otherwise the trimmed name is returned.
      if (comboBoxOperation.SelectedIndex == 0)
      { return null; }
      else
      { return textEditChannelName.Text.Trim(); }
    }


    internal void FocusNameEdit()
    {
      textEditChannelName.Focus();
    }


    #endregion
  }
}
