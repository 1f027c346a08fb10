namespace BriteNo
{
  partial class FrameChannel
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameChannel));
      this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
      this.textEditStatus = new DevExpress.XtraEditors.TextEdit();
      this.popupContainerEditUserMemo = new DevExpress.XtraEditors.PopupContainerEdit();
      this.popupContainerUserMemo = new DevExpress.XtraEditors.PopupContainerControl();
      this.splitContainerUserMemo = new System.Windows.Forms.SplitContainer();
      this.memoEditUserMemo = new DevExpress.XtraEditors.MemoEdit();
      this.memoEditUserMemoPC = new DevExpress.XtraEditors.MemoEdit();
      this.textEditAMemoryTresholdUnit = new DevExpress.XtraEditors.TextEdit();
      this.spinEditAMemoryTreshold = new DevExpress.XtraEditors.SpinEdit();
      this.comboBoxAMeasuringIntervalUnit = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxAMeasuringInterval = new DevExpress.XtraEditors.ComboBoxEdit();
      this.simpleButtonAUnits = new DevExpress.XtraEditors.SimpleButton();
      this.comboBoxAAnalogueUnit = new DevExpress.XtraEditors.ComboBoxEdit();
      this.spinEditAUpperValue = new DevExpress.XtraEditors.SpinEdit();
      this.textEditALowerValueUnit = new DevExpress.XtraEditors.TextEdit();
      this.spinEditALowerValue = new DevExpress.XtraEditors.SpinEdit();
      this.textEditAUpperValueUnit = new DevExpress.XtraEditors.TextEdit();
      this.comboBoxDFlowrateUnit = new DevExpress.XtraEditors.ComboBoxEdit();
      this.spinEditDPulseValue = new DevExpress.XtraEditors.SpinEdit();
      this.spinEditDPredivider = new DevExpress.XtraEditors.SpinEdit();
      this.comboBoxDPulseUnit = new DevExpress.XtraEditors.ComboBoxEdit();
      this.textEditDCounterUnit = new DevExpress.XtraEditors.TextEdit();
      this.spinEditDCounterReading = new DevExpress.XtraEditors.SpinEdit();
      this.comboBoxOperation = new DevExpress.XtraEditors.ComboBoxEdit();
      this.textEditChannelComment = new DevExpress.XtraEditors.TextEdit();
      this.comboBoxChannelMode = new DevExpress.XtraEditors.ComboBoxEdit();
      this.textEditChannelName = new DevExpress.XtraEditors.TextEdit();
      this.textEditChannelNumber = new DevExpress.XtraEditors.TextEdit();
      this.textEditDPulseValueUnit = new DevExpress.XtraEditors.TextEdit();
      this.simpleButtonDUnits = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonDUnitsFlow = new DevExpress.XtraEditors.SimpleButton();
      this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItemChannelNumber = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemChannelName = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemChannelMode = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemChannelNote = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemOperation = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemDCounterReading = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemDCounterUnit = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemDPulseUnit = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemDPredivider = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemDPulseValue = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemDFlowrateUnit = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemAMemoryTreshold = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemAMemoryTresholdUnit = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemUserComments = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemALowerValue = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemALowerValueUnit = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemAUpperValue = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemAUpperValueUnit = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemAAnalogueUnit = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemAMeasuringInterval = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemDUnits = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemAUnits = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemDPulseValueUnit = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemAMeasuringIntervalUnit = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemDUnits1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.layoutControlItemChannelStatus = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
      this.layoutControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEditStatus.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupContainerEditUserMemo.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupContainerUserMemo)).BeginInit();
      this.popupContainerUserMemo.SuspendLayout();
      this.splitContainerUserMemo.Panel1.SuspendLayout();
      this.splitContainerUserMemo.Panel2.SuspendLayout();
      this.splitContainerUserMemo.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.memoEditUserMemo.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.memoEditUserMemoPC.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditAMemoryTresholdUnit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditAMemoryTreshold.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxAMeasuringIntervalUnit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxAMeasuringInterval.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxAAnalogueUnit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditAUpperValue.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditALowerValueUnit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditALowerValue.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditAUpperValueUnit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxDFlowrateUnit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditDPulseValue.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditDPredivider.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxDPulseUnit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditDCounterUnit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditDCounterReading.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxOperation.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditChannelComment.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxChannelMode.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditChannelName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditChannelNumber.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditDPulseValueUnit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChannelNumber)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChannelName)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChannelMode)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChannelNote)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOperation)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDCounterReading)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDCounterUnit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDPulseUnit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDPredivider)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDPulseValue)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDFlowrateUnit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAMemoryTreshold)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAMemoryTresholdUnit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUserComments)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemALowerValue)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemALowerValueUnit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAUpperValue)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAUpperValueUnit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAAnalogueUnit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAMeasuringInterval)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDUnits)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAUnits)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDPulseValueUnit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAMeasuringIntervalUnit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDUnits1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChannelStatus)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl
      // 
      this.layoutControl.Controls.Add(this.textEditStatus);
      this.layoutControl.Controls.Add(this.popupContainerEditUserMemo);
      this.layoutControl.Controls.Add(this.textEditAMemoryTresholdUnit);
      this.layoutControl.Controls.Add(this.spinEditAMemoryTreshold);
      this.layoutControl.Controls.Add(this.comboBoxAMeasuringIntervalUnit);
      this.layoutControl.Controls.Add(this.comboBoxAMeasuringInterval);
      this.layoutControl.Controls.Add(this.simpleButtonAUnits);
      this.layoutControl.Controls.Add(this.comboBoxAAnalogueUnit);
      this.layoutControl.Controls.Add(this.spinEditAUpperValue);
      this.layoutControl.Controls.Add(this.textEditALowerValueUnit);
      this.layoutControl.Controls.Add(this.spinEditALowerValue);
      this.layoutControl.Controls.Add(this.textEditAUpperValueUnit);
      this.layoutControl.Controls.Add(this.comboBoxDFlowrateUnit);
      this.layoutControl.Controls.Add(this.spinEditDPulseValue);
      this.layoutControl.Controls.Add(this.spinEditDPredivider);
      this.layoutControl.Controls.Add(this.comboBoxDPulseUnit);
      this.layoutControl.Controls.Add(this.textEditDCounterUnit);
      this.layoutControl.Controls.Add(this.spinEditDCounterReading);
      this.layoutControl.Controls.Add(this.comboBoxOperation);
      this.layoutControl.Controls.Add(this.textEditChannelComment);
      this.layoutControl.Controls.Add(this.comboBoxChannelMode);
      this.layoutControl.Controls.Add(this.textEditChannelName);
      this.layoutControl.Controls.Add(this.textEditChannelNumber);
      this.layoutControl.Controls.Add(this.textEditDPulseValueUnit);
      this.layoutControl.Controls.Add(this.simpleButtonDUnits);
      this.layoutControl.Controls.Add(this.simpleButtonDUnitsFlow);
      this.layoutControl.Controls.Add(this.popupContainerUserMemo);
      resources.ApplyResources(this.layoutControl, "layoutControl");
      this.layoutControl.Name = "layoutControl";
      this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1032, 135, 485, 658);
      this.layoutControl.Root = this.layoutControlGroup1;
      // 
      // textEditStatus
      // 
      resources.ApplyResources(this.textEditStatus, "textEditStatus");
      this.textEditStatus.Name = "textEditStatus";
      this.textEditStatus.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("textEditStatus.Properties.Appearance.ForeColor")));
      this.textEditStatus.Properties.Appearance.Options.UseForeColor = true;
      this.textEditStatus.Properties.Appearance.Options.UseTextOptions = true;
      this.textEditStatus.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.textEditStatus.Properties.AppearanceReadOnly.ForeColor = ((System.Drawing.Color)(resources.GetObject("textEditStatus.Properties.AppearanceReadOnly.ForeColor")));
      this.textEditStatus.Properties.AppearanceReadOnly.Options.UseForeColor = true;
      this.textEditStatus.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
      this.textEditStatus.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.textEditStatus.Properties.ReadOnly = true;
      this.textEditStatus.StyleController = this.layoutControl;
      // 
      // popupContainerEditUserMemo
      // 
      resources.ApplyResources(this.popupContainerEditUserMemo, "popupContainerEditUserMemo");
      this.popupContainerEditUserMemo.Name = "popupContainerEditUserMemo";
      this.popupContainerEditUserMemo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.popupContainerEditUserMemo.Properties.MaxLength = 50;
      this.popupContainerEditUserMemo.Properties.PopupControl = this.popupContainerUserMemo;
      this.popupContainerEditUserMemo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
      this.popupContainerEditUserMemo.StyleController = this.layoutControl;
      this.popupContainerEditUserMemo.QueryCloseUp += new System.ComponentModel.CancelEventHandler(this.popupContainerEditUserMemo_QueryCloseUp);
      this.popupContainerEditUserMemo.TextChanged += new System.EventHandler(this.popupContainerEditUserMemo_TextChanged);
      // 
      // popupContainerUserMemo
      // 
      this.popupContainerUserMemo.Controls.Add(this.splitContainerUserMemo);
      resources.ApplyResources(this.popupContainerUserMemo, "popupContainerUserMemo");
      this.popupContainerUserMemo.Name = "popupContainerUserMemo";
      // 
      // splitContainerUserMemo
      // 
      resources.ApplyResources(this.splitContainerUserMemo, "splitContainerUserMemo");
      this.splitContainerUserMemo.Name = "splitContainerUserMemo";
      // 
      // splitContainerUserMemo.Panel1
      // 
      this.splitContainerUserMemo.Panel1.Controls.Add(this.memoEditUserMemo);
      // 
      // splitContainerUserMemo.Panel2
      // 
      this.splitContainerUserMemo.Panel2.Controls.Add(this.memoEditUserMemoPC);
      // 
      // memoEditUserMemo
      // 
      resources.ApplyResources(this.memoEditUserMemo, "memoEditUserMemo");
      this.memoEditUserMemo.Name = "memoEditUserMemo";
      this.memoEditUserMemo.Properties.MaxLength = 250;
      this.memoEditUserMemo.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
      this.memoEditUserMemo.Properties.WordWrap = false;
      this.memoEditUserMemo.EditValueChanged += new System.EventHandler(this.memoEditUserMemo_EditValueChanged);
      this.memoEditUserMemo.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.memoEditUserMemo_EditValueChanging);
      this.memoEditUserMemo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.memoEditUserMemo_KeyPress);
      // 
      // memoEditUserMemoPC
      // 
      resources.ApplyResources(this.memoEditUserMemoPC, "memoEditUserMemoPC");
      this.memoEditUserMemoPC.Name = "memoEditUserMemoPC";
      this.memoEditUserMemoPC.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
      this.memoEditUserMemoPC.Properties.WordWrap = false;
      this.memoEditUserMemoPC.EditValueChanged += new System.EventHandler(this.memoEditUserMemoPC_EditValueChanged);
      // 
      // textEditAMemoryTresholdUnit
      // 
      resources.ApplyResources(this.textEditAMemoryTresholdUnit, "textEditAMemoryTresholdUnit");
      this.textEditAMemoryTresholdUnit.Name = "textEditAMemoryTresholdUnit";
      this.textEditAMemoryTresholdUnit.Properties.ReadOnly = true;
      this.textEditAMemoryTresholdUnit.StyleController = this.layoutControl;
      // 
      // spinEditAMemoryTreshold
      // 
      resources.ApplyResources(this.spinEditAMemoryTreshold, "spinEditAMemoryTreshold");
      this.spinEditAMemoryTreshold.Name = "spinEditAMemoryTreshold";
      this.spinEditAMemoryTreshold.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spinEditAMemoryTreshold.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
      this.spinEditAMemoryTreshold.Properties.Mask.EditMask = resources.GetString("spinEditAMemoryTreshold.Properties.Mask.EditMask");
      this.spinEditAMemoryTreshold.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEditAMemoryTreshold.Properties.Mask.MaskType")));
      this.spinEditAMemoryTreshold.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
      this.spinEditAMemoryTreshold.StyleController = this.layoutControl;
      this.spinEditAMemoryTreshold.ValueChanged += new System.EventHandler(this.spinEditAMemoryTreshold_ValueChanged);
      // 
      // comboBoxAMeasuringIntervalUnit
      // 
      resources.ApplyResources(this.comboBoxAMeasuringIntervalUnit, "comboBoxAMeasuringIntervalUnit");
      this.comboBoxAMeasuringIntervalUnit.Name = "comboBoxAMeasuringIntervalUnit";
      this.comboBoxAMeasuringIntervalUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxAMeasuringIntervalUnit.Properties.Buttons"))))});
      this.comboBoxAMeasuringIntervalUnit.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxAMeasuringIntervalUnit.Properties.Items"),
            resources.GetString("comboBoxAMeasuringIntervalUnit.Properties.Items1"),
            resources.GetString("comboBoxAMeasuringIntervalUnit.Properties.Items2")});
      this.comboBoxAMeasuringIntervalUnit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxAMeasuringIntervalUnit.StyleController = this.layoutControl;
      this.comboBoxAMeasuringIntervalUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxAMeasuringIntervalUnit_SelectedIndexChanged);
      // 
      // comboBoxAMeasuringInterval
      // 
      resources.ApplyResources(this.comboBoxAMeasuringInterval, "comboBoxAMeasuringInterval");
      this.comboBoxAMeasuringInterval.Name = "comboBoxAMeasuringInterval";
      this.comboBoxAMeasuringInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxAMeasuringInterval.Properties.Buttons"))))});
      this.comboBoxAMeasuringInterval.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxAMeasuringInterval.StyleController = this.layoutControl;
      this.comboBoxAMeasuringInterval.SelectedIndexChanged += new System.EventHandler(this.comboBoxAMeasuringInterval_SelectedIndexChanged);
      // 
      // simpleButtonAUnits
      // 
      resources.ApplyResources(this.simpleButtonAUnits, "simpleButtonAUnits");
      this.simpleButtonAUnits.MaximumSize = new System.Drawing.Size(0, 20);
      this.simpleButtonAUnits.Name = "simpleButtonAUnits";
      this.simpleButtonAUnits.StyleController = this.layoutControl;
      this.simpleButtonAUnits.Click += new System.EventHandler(this.simpleButtonUnits_Click);
      // 
      // comboBoxAAnalogueUnit
      // 
      resources.ApplyResources(this.comboBoxAAnalogueUnit, "comboBoxAAnalogueUnit");
      this.comboBoxAAnalogueUnit.Name = "comboBoxAAnalogueUnit";
      this.comboBoxAAnalogueUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxAAnalogueUnit.Properties.Buttons"))))});
      this.comboBoxAAnalogueUnit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxAAnalogueUnit.StyleController = this.layoutControl;
      this.comboBoxAAnalogueUnit.TextChanged += new System.EventHandler(this.comboBoxAAnalogueUnit_TextChanged);
      // 
      // spinEditAUpperValue
      // 
      resources.ApplyResources(this.spinEditAUpperValue, "spinEditAUpperValue");
      this.spinEditAUpperValue.Name = "spinEditAUpperValue";
      this.spinEditAUpperValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spinEditAUpperValue.Properties.Mask.EditMask = resources.GetString("spinEditAUpperValue.Properties.Mask.EditMask");
      this.spinEditAUpperValue.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEditAUpperValue.Properties.Mask.MaskType")));
      this.spinEditAUpperValue.StyleController = this.layoutControl;
      this.spinEditAUpperValue.ValueChanged += new System.EventHandler(this.spinEditAUpperValue_ValueChanged);
      // 
      // textEditALowerValueUnit
      // 
      resources.ApplyResources(this.textEditALowerValueUnit, "textEditALowerValueUnit");
      this.textEditALowerValueUnit.Name = "textEditALowerValueUnit";
      this.textEditALowerValueUnit.Properties.ReadOnly = true;
      this.textEditALowerValueUnit.StyleController = this.layoutControl;
      // 
      // spinEditALowerValue
      // 
      resources.ApplyResources(this.spinEditALowerValue, "spinEditALowerValue");
      this.spinEditALowerValue.Name = "spinEditALowerValue";
      this.spinEditALowerValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spinEditALowerValue.Properties.Mask.EditMask = resources.GetString("spinEditALowerValue.Properties.Mask.EditMask");
      this.spinEditALowerValue.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEditALowerValue.Properties.Mask.MaskType")));
      this.spinEditALowerValue.StyleController = this.layoutControl;
      this.spinEditALowerValue.ValueChanged += new System.EventHandler(this.spinEditALowerValue_ValueChanged);
      // 
      // textEditAUpperValueUnit
      // 
      resources.ApplyResources(this.textEditAUpperValueUnit, "textEditAUpperValueUnit");
      this.textEditAUpperValueUnit.Name = "textEditAUpperValueUnit";
      this.textEditAUpperValueUnit.Properties.ReadOnly = true;
      this.textEditAUpperValueUnit.StyleController = this.layoutControl;
      // 
      // comboBoxDFlowrateUnit
      // 
      resources.ApplyResources(this.comboBoxDFlowrateUnit, "comboBoxDFlowrateUnit");
      this.comboBoxDFlowrateUnit.Name = "comboBoxDFlowrateUnit";
      this.comboBoxDFlowrateUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxDFlowrateUnit.Properties.Buttons"))))});
      this.comboBoxDFlowrateUnit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxDFlowrateUnit.StyleController = this.layoutControl;
      this.comboBoxDFlowrateUnit.TextChanged += new System.EventHandler(this.comboBoxDFlowrateUnit_TextChanged);
      // 
      // spinEditDPulseValue
      // 
      resources.ApplyResources(this.spinEditDPulseValue, "spinEditDPulseValue");
      this.spinEditDPulseValue.Name = "spinEditDPulseValue";
      this.spinEditDPulseValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spinEditDPulseValue.Properties.Mask.EditMask = resources.GetString("spinEditDPulseValue.Properties.Mask.EditMask");
      this.spinEditDPulseValue.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEditDPulseValue.Properties.Mask.MaskType")));
      this.spinEditDPulseValue.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
      this.spinEditDPulseValue.StyleController = this.layoutControl;
      this.spinEditDPulseValue.ValueChanged += new System.EventHandler(this.spinEditDPulseValue_ValueChanged);
      // 
      // spinEditDPredivider
      // 
      resources.ApplyResources(this.spinEditDPredivider, "spinEditDPredivider");
      this.spinEditDPredivider.Name = "spinEditDPredivider";
      this.spinEditDPredivider.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spinEditDPredivider.Properties.IsFloatValue = false;
      this.spinEditDPredivider.Properties.Mask.EditMask = resources.GetString("spinEditDPredivider.Properties.Mask.EditMask");
      this.spinEditDPredivider.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
      this.spinEditDPredivider.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.spinEditDPredivider.StyleController = this.layoutControl;
      this.spinEditDPredivider.ValueChanged += new System.EventHandler(this.spinEditDPredivider_ValueChanged);
      // 
      // comboBoxDPulseUnit
      // 
      resources.ApplyResources(this.comboBoxDPulseUnit, "comboBoxDPulseUnit");
      this.comboBoxDPulseUnit.Name = "comboBoxDPulseUnit";
      this.comboBoxDPulseUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxDPulseUnit.Properties.Buttons"))))});
      this.comboBoxDPulseUnit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxDPulseUnit.StyleController = this.layoutControl;
      this.comboBoxDPulseUnit.TextChanged += new System.EventHandler(this.comboBoxDPulseUnit_TextChanged);
      // 
      // textEditDCounterUnit
      // 
      resources.ApplyResources(this.textEditDCounterUnit, "textEditDCounterUnit");
      this.textEditDCounterUnit.Name = "textEditDCounterUnit";
      this.textEditDCounterUnit.Properties.ReadOnly = true;
      this.textEditDCounterUnit.StyleController = this.layoutControl;
      // 
      // spinEditDCounterReading
      // 
      resources.ApplyResources(this.spinEditDCounterReading, "spinEditDCounterReading");
      this.spinEditDCounterReading.Name = "spinEditDCounterReading";
      this.spinEditDCounterReading.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spinEditDCounterReading.Properties.Mask.EditMask = resources.GetString("spinEditDCounterReading.Properties.Mask.EditMask");
      this.spinEditDCounterReading.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("spinEditDCounterReading.Properties.Mask.MaskType")));
      this.spinEditDCounterReading.Properties.MaxValue = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
      this.spinEditDCounterReading.StyleController = this.layoutControl;
      this.spinEditDCounterReading.ValueChanged += new System.EventHandler(this.spinEditDCounterReading_ValueChanged);
      // 
      // comboBoxOperation
      // 
      resources.ApplyResources(this.comboBoxOperation, "comboBoxOperation");
      this.comboBoxOperation.Name = "comboBoxOperation";
      this.comboBoxOperation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxOperation.Properties.Buttons"))))});
      this.comboBoxOperation.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxOperation.Properties.Items"),
            resources.GetString("comboBoxOperation.Properties.Items1")});
      this.comboBoxOperation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxOperation.StyleController = this.layoutControl;
      this.comboBoxOperation.SelectedIndexChanged += new System.EventHandler(this.comboBoxOperation_SelectedIndexChanged);
      // 
      // textEditChannelComment
      // 
      resources.ApplyResources(this.textEditChannelComment, "textEditChannelComment");
      this.textEditChannelComment.Name = "textEditChannelComment";
      this.textEditChannelComment.Properties.MaxLength = 16;
      this.textEditChannelComment.StyleController = this.layoutControl;
      this.textEditChannelComment.TextChanged += new System.EventHandler(this.textEditChannelComment_TextChanged);
      // 
      // comboBoxChannelMode
      // 
      resources.ApplyResources(this.comboBoxChannelMode, "comboBoxChannelMode");
      this.comboBoxChannelMode.Name = "comboBoxChannelMode";
      this.comboBoxChannelMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxChannelMode.Properties.Buttons"))))});
      this.comboBoxChannelMode.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxChannelMode.Properties.Items"),
            resources.GetString("comboBoxChannelMode.Properties.Items1")});
      this.comboBoxChannelMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxChannelMode.StyleController = this.layoutControl;
      this.comboBoxChannelMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannelMode_SelectedIndexChanged);
      // 
      // textEditChannelName
      // 
      resources.ApplyResources(this.textEditChannelName, "textEditChannelName");
      this.textEditChannelName.Name = "textEditChannelName";
      this.textEditChannelName.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.textEditChannelName.Properties.MaxLength = 8;
      this.textEditChannelName.StyleController = this.layoutControl;
      this.textEditChannelName.TextChanged += new System.EventHandler(this.textEditChannelName_TextChanged);
      this.textEditChannelName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEditChannelName_KeyPress);
      // 
      // textEditChannelNumber
      // 
      resources.ApplyResources(this.textEditChannelNumber, "textEditChannelNumber");
      this.textEditChannelNumber.Name = "textEditChannelNumber";
      this.textEditChannelNumber.Properties.ReadOnly = true;
      this.textEditChannelNumber.StyleController = this.layoutControl;
      // 
      // textEditDPulseValueUnit
      // 
      resources.ApplyResources(this.textEditDPulseValueUnit, "textEditDPulseValueUnit");
      this.textEditDPulseValueUnit.Name = "textEditDPulseValueUnit";
      this.textEditDPulseValueUnit.Properties.ReadOnly = true;
      this.textEditDPulseValueUnit.StyleController = this.layoutControl;
      // 
      // simpleButtonDUnits
      // 
      resources.ApplyResources(this.simpleButtonDUnits, "simpleButtonDUnits");
      this.simpleButtonDUnits.MaximumSize = new System.Drawing.Size(0, 20);
      this.simpleButtonDUnits.Name = "simpleButtonDUnits";
      this.simpleButtonDUnits.StyleController = this.layoutControl;
      this.simpleButtonDUnits.Click += new System.EventHandler(this.simpleButtonUnits_Click);
      // 
      // simpleButtonDUnitsFlow
      // 
      resources.ApplyResources(this.simpleButtonDUnitsFlow, "simpleButtonDUnitsFlow");
      this.simpleButtonDUnitsFlow.MaximumSize = new System.Drawing.Size(0, 20);
      this.simpleButtonDUnitsFlow.Name = "simpleButtonDUnitsFlow";
      this.simpleButtonDUnitsFlow.StyleController = this.layoutControl;
      this.simpleButtonDUnitsFlow.Click += new System.EventHandler(this.simpleButtonUnits_Click);
      // 
      // layoutControlGroup1
      // 
      resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
      this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup1.GroupBordersVisible = false;
      this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemChannelNumber,
            this.layoutControlItemChannelName,
            this.layoutControlItemChannelMode,
            this.layoutControlItemChannelNote,
            this.layoutControlItemOperation,
            this.layoutControlItemDCounterReading,
            this.layoutControlItemDCounterUnit,
            this.layoutControlItemDPulseUnit,
            this.layoutControlItemDPredivider,
            this.layoutControlItemDPulseValue,
            this.layoutControlItemDFlowrateUnit,
            this.layoutControlItemAMemoryTreshold,
            this.layoutControlItemAMemoryTresholdUnit,
            this.layoutControlItemUserComments,
            this.layoutControlItemALowerValue,
            this.layoutControlItemALowerValueUnit,
            this.layoutControlItemAUpperValue,
            this.layoutControlItemAUpperValueUnit,
            this.layoutControlItemAAnalogueUnit,
            this.layoutControlItemAMeasuringInterval,
            this.layoutControlItemDUnits,
            this.layoutControlItemAUnits,
            this.layoutControlItemDPulseValueUnit,
            this.layoutControlItemAMeasuringIntervalUnit,
            this.layoutControlItemDUnits1,
            this.emptySpaceItem1,
            this.layoutControlItemChannelStatus});
      this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup1.Name = "Root";
      this.layoutControlGroup1.OptionsItemText.TextToControlDistance = 2;
      this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlGroup1.Size = new System.Drawing.Size(239, 384);
      this.layoutControlGroup1.TextVisible = false;
      // 
      // layoutControlItemChannelNumber
      // 
      this.layoutControlItemChannelNumber.Control = this.textEditChannelNumber;
      resources.ApplyResources(this.layoutControlItemChannelNumber, "layoutControlItemChannelNumber");
      this.layoutControlItemChannelNumber.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItemChannelNumber.MaxSize = new System.Drawing.Size(126, 22);
      this.layoutControlItemChannelNumber.MinSize = new System.Drawing.Size(126, 22);
      this.layoutControlItemChannelNumber.Name = "layoutControlItemChannelNumber";
      this.layoutControlItemChannelNumber.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlItemChannelNumber.Size = new System.Drawing.Size(126, 22);
      this.layoutControlItemChannelNumber.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItemChannelNumber.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
      this.layoutControlItemChannelNumber.TextSize = new System.Drawing.Size(88, 13);
      // 
      // layoutControlItemChannelName
      // 
      this.layoutControlItemChannelName.Control = this.textEditChannelName;
      resources.ApplyResources(this.layoutControlItemChannelName, "layoutControlItemChannelName");
      this.layoutControlItemChannelName.Location = new System.Drawing.Point(0, 22);
      this.layoutControlItemChannelName.Name = "layoutControlItemChannelName";
      this.layoutControlItemChannelName.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlItemChannelName.Size = new System.Drawing.Size(237, 22);
      this.layoutControlItemChannelName.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
      this.layoutControlItemChannelName.TextSize = new System.Drawing.Size(88, 13);
      // 
      // layoutControlItemChannelMode
      // 
      this.layoutControlItemChannelMode.Control = this.comboBoxChannelMode;
      resources.ApplyResources(this.layoutControlItemChannelMode, "layoutControlItemChannelMode");
      this.layoutControlItemChannelMode.Location = new System.Drawing.Point(126, 0);
      this.layoutControlItemChannelMode.Name = "layoutControlItemChannelMode";
      this.layoutControlItemChannelMode.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlItemChannelMode.Size = new System.Drawing.Size(111, 22);
      this.layoutControlItemChannelMode.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemChannelMode.TextToControlDistance = 0;
      this.layoutControlItemChannelMode.TextVisible = false;
      // 
      // layoutControlItemChannelNote
      // 
      this.layoutControlItemChannelNote.Control = this.textEditChannelComment;
      resources.ApplyResources(this.layoutControlItemChannelNote, "layoutControlItemChannelNote");
      this.layoutControlItemChannelNote.Location = new System.Drawing.Point(0, 44);
      this.layoutControlItemChannelNote.Name = "layoutControlItemChannelNote";
      this.layoutControlItemChannelNote.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlItemChannelNote.Size = new System.Drawing.Size(237, 22);
      this.layoutControlItemChannelNote.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
      this.layoutControlItemChannelNote.TextSize = new System.Drawing.Size(88, 13);
      // 
      // layoutControlItemOperation
      // 
      this.layoutControlItemOperation.Control = this.comboBoxOperation;
      resources.ApplyResources(this.layoutControlItemOperation, "layoutControlItemOperation");
      this.layoutControlItemOperation.Location = new System.Drawing.Point(0, 88);
      this.layoutControlItemOperation.Name = "layoutControlItemOperation";
      this.layoutControlItemOperation.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlItemOperation.Size = new System.Drawing.Size(237, 22);
      this.layoutControlItemOperation.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
      this.layoutControlItemOperation.TextSize = new System.Drawing.Size(88, 13);
      // 
      // layoutControlItemDCounterReading
      // 
      this.layoutControlItemDCounterReading.Control = this.spinEditDCounterReading;
      resources.ApplyResources(this.layoutControlItemDCounterReading, "layoutControlItemDCounterReading");
      this.layoutControlItemDCounterReading.Location = new System.Drawing.Point(0, 110);
      this.layoutControlItemDCounterReading.Name = "layoutControlItemDCounterReading";
      this.layoutControlItemDCounterReading.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlItemDCounterReading.Size = new System.Drawing.Size(183, 22);
      this.layoutControlItemDCounterReading.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
      this.layoutControlItemDCounterReading.TextSize = new System.Drawing.Size(88, 13);
      // 
      // layoutControlItemDCounterUnit
      // 
      this.layoutControlItemDCounterUnit.Control = this.textEditDCounterUnit;
      resources.ApplyResources(this.layoutControlItemDCounterUnit, "layoutControlItemDCounterUnit");
      this.layoutControlItemDCounterUnit.Location = new System.Drawing.Point(183, 110);
      this.layoutControlItemDCounterUnit.MaxSize = new System.Drawing.Size(54, 22);
      this.layoutControlItemDCounterUnit.MinSize = new System.Drawing.Size(54, 22);
      this.layoutControlItemDCounterUnit.Name = "layoutControlItemDCounterUnit";
      this.layoutControlItemDCounterUnit.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlItemDCounterUnit.Size = new System.Drawing.Size(54, 22);
      this.layoutControlItemDCounterUnit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItemDCounterUnit.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemDCounterUnit.TextToControlDistance = 0;
      this.layoutControlItemDCounterUnit.TextVisible = false;
      // 
      // layoutControlItemDPulseUnit
      // 
      this.layoutControlItemDPulseUnit.Control = this.comboBoxDPulseUnit;
      resources.ApplyResources(this.layoutControlItemDPulseUnit, "layoutControlItemDPulseUnit");
      this.layoutControlItemDPulseUnit.Location = new System.Drawing.Point(0, 154);
      this.layoutControlItemDPulseUnit.Name = "layoutControlItemDPulseUnit";
      this.layoutControlItemDPulseUnit.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlItemDPulseUnit.Size = new System.Drawing.Size(183, 22);
      this.layoutControlItemDPulseUnit.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
      this.layoutControlItemDPulseUnit.TextSize = new System.Drawing.Size(88, 13);
      // 
      // layoutControlItemDPredivider
      // 
      this.layoutControlItemDPredivider.Control = this.spinEditDPredivider;
      resources.ApplyResources(this.layoutControlItemDPredivider, "layoutControlItemDPredivider");
      this.layoutControlItemDPredivider.Location = new System.Drawing.Point(0, 198);
      this.layoutControlItemDPredivider.Name = "layoutControlItemDPredivider";
      this.layoutControlItemDPredivider.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlItemDPredivider.Size = new System.Drawing.Size(237, 22);
      this.layoutControlItemDPredivider.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
      this.layoutControlItemDPredivider.TextSize = new System.Drawing.Size(88, 13);
      // 
      // layoutControlItemDPulseValue
      // 
      this.layoutControlItemDPulseValue.Control = this.spinEditDPulseValue;
      resources.ApplyResources(this.layoutControlItemDPulseValue, "layoutControlItemDPulseValue");
      this.layoutControlItemDPulseValue.Location = new System.Drawing.Point(0, 242);
      this.layoutControlItemDPulseValue.Name = "layoutControlItemDPulseValue";
      this.layoutControlItemDPulseValue.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlItemDPulseValue.Size = new System.Drawing.Size(183, 22);
      this.layoutControlItemDPulseValue.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
      this.layoutControlItemDPulseValue.TextSize = new System.Drawing.Size(88, 13);
      // 
      // layoutControlItemDFlowrateUnit
      // 
      this.layoutControlItemDFlowrateUnit.Control = this.comboBoxDFlowrateUnit;
      resources.ApplyResources(this.layoutControlItemDFlowrateUnit, "layoutControlItemDFlowrateUnit");
      this.layoutControlItemDFlowrateUnit.Location = new System.Drawing.Point(0, 286);
      this.layoutControlItemDFlowrateUnit.Name = "layoutControlItemDFlowrateUnit";
      this.layoutControlItemDFlowrateUnit.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlItemDFlowrateUnit.Size = new System.Drawing.Size(183, 22);
      this.layoutControlItemDFlowrateUnit.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
      this.layoutControlItemDFlowrateUnit.TextSize = new System.Drawing.Size(88, 13);
      // 
      // layoutControlItemAMemoryTreshold
      // 
      this.layoutControlItemAMemoryTreshold.Control = this.spinEditAMemoryTreshold;
      resources.ApplyResources(this.layoutControlItemAMemoryTreshold, "layoutControlItemAMemoryTreshold");
      this.layoutControlItemAMemoryTreshold.Location = new System.Drawing.Point(0, 308);
      this.layoutControlItemAMemoryTreshold.Name = "layoutControlItemAMemoryTreshold";
      this.layoutControlItemAMemoryTreshold.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlItemAMemoryTreshold.Size = new System.Drawing.Size(183, 22);
      this.layoutControlItemAMemoryTreshold.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
      this.layoutControlItemAMemoryTreshold.TextSize = new System.Drawing.Size(88, 13);
      // 
      // layoutControlItemAMemoryTresholdUnit
      // 
      this.layoutControlItemAMemoryTresholdUnit.Control = this.textEditAMemoryTresholdUnit;
      resources.ApplyResources(this.layoutControlItemAMemoryTresholdUnit, "layoutControlItemAMemoryTresholdUnit");
      this.layoutControlItemAMemoryTresholdUnit.Location = new System.Drawing.Point(183, 308);
      this.layoutControlItemAMemoryTresholdUnit.MaxSize = new System.Drawing.Size(54, 22);
      this.layoutControlItemAMemoryTresholdUnit.MinSize = new System.Drawing.Size(54, 22);
      this.layoutControlItemAMemoryTresholdUnit.Name = "layoutControlItemAMemoryTresholdUnit";
      this.layoutControlItemAMemoryTresholdUnit.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlItemAMemoryTresholdUnit.Size = new System.Drawing.Size(54, 22);
      this.layoutControlItemAMemoryTresholdUnit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItemAMemoryTresholdUnit.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemAMemoryTresholdUnit.TextToControlDistance = 0;
      this.layoutControlItemAMemoryTresholdUnit.TextVisible = false;
      // 
      // layoutControlItemUserComments
      // 
      this.layoutControlItemUserComments.Control = this.popupContainerEditUserMemo;
      resources.ApplyResources(this.layoutControlItemUserComments, "layoutControlItemUserComments");
      this.layoutControlItemUserComments.Location = new System.Drawing.Point(0, 66);
      this.layoutControlItemUserComments.Name = "layoutControlItemUserComments";
      this.layoutControlItemUserComments.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlItemUserComments.Size = new System.Drawing.Size(237, 22);
      this.layoutControlItemUserComments.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
      this.layoutControlItemUserComments.TextSize = new System.Drawing.Size(88, 13);
      // 
      // layoutControlItemALowerValue
      // 
      this.layoutControlItemALowerValue.Control = this.spinEditALowerValue;
      resources.ApplyResources(this.layoutControlItemALowerValue, "layoutControlItemALowerValue");
      this.layoutControlItemALowerValue.Location = new System.Drawing.Point(0, 132);
      this.layoutControlItemALowerValue.Name = "layoutControlItemALowerValue";
      this.layoutControlItemALowerValue.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlItemALowerValue.Size = new System.Drawing.Size(183, 22);
      this.layoutControlItemALowerValue.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
      this.layoutControlItemALowerValue.TextSize = new System.Drawing.Size(88, 13);
      // 
      // layoutControlItemALowerValueUnit
      // 
      this.layoutControlItemALowerValueUnit.Control = this.textEditALowerValueUnit;
      resources.ApplyResources(this.layoutControlItemALowerValueUnit, "layoutControlItemALowerValueUnit");
      this.layoutControlItemALowerValueUnit.Location = new System.Drawing.Point(183, 132);
      this.layoutControlItemALowerValueUnit.MaxSize = new System.Drawing.Size(54, 22);
      this.layoutControlItemALowerValueUnit.MinSize = new System.Drawing.Size(54, 22);
      this.layoutControlItemALowerValueUnit.Name = "layoutControlItemALowerValueUnit";
      this.layoutControlItemALowerValueUnit.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlItemALowerValueUnit.Size = new System.Drawing.Size(54, 22);
      this.layoutControlItemALowerValueUnit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItemALowerValueUnit.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemALowerValueUnit.TextToControlDistance = 0;
      this.layoutControlItemALowerValueUnit.TextVisible = false;
      // 
      // layoutControlItemAUpperValue
      // 
      this.layoutControlItemAUpperValue.Control = this.spinEditAUpperValue;
      resources.ApplyResources(this.layoutControlItemAUpperValue, "layoutControlItemAUpperValue");
      this.layoutControlItemAUpperValue.Location = new System.Drawing.Point(0, 176);
      this.layoutControlItemAUpperValue.Name = "layoutControlItemAUpperValue";
      this.layoutControlItemAUpperValue.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlItemAUpperValue.Size = new System.Drawing.Size(183, 22);
      this.layoutControlItemAUpperValue.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
      this.layoutControlItemAUpperValue.TextSize = new System.Drawing.Size(88, 13);
      // 
      // layoutControlItemAUpperValueUnit
      // 
      this.layoutControlItemAUpperValueUnit.Control = this.textEditAUpperValueUnit;
      resources.ApplyResources(this.layoutControlItemAUpperValueUnit, "layoutControlItemAUpperValueUnit");
      this.layoutControlItemAUpperValueUnit.Location = new System.Drawing.Point(183, 176);
      this.layoutControlItemAUpperValueUnit.MaxSize = new System.Drawing.Size(54, 22);
      this.layoutControlItemAUpperValueUnit.MinSize = new System.Drawing.Size(54, 22);
      this.layoutControlItemAUpperValueUnit.Name = "layoutControlItemAUpperValueUnit";
      this.layoutControlItemAUpperValueUnit.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlItemAUpperValueUnit.Size = new System.Drawing.Size(54, 22);
      this.layoutControlItemAUpperValueUnit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItemAUpperValueUnit.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemAUpperValueUnit.TextToControlDistance = 0;
      this.layoutControlItemAUpperValueUnit.TextVisible = false;
      // 
      // layoutControlItemAAnalogueUnit
      // 
      this.layoutControlItemAAnalogueUnit.Control = this.comboBoxAAnalogueUnit;
      resources.ApplyResources(this.layoutControlItemAAnalogueUnit, "layoutControlItemAAnalogueUnit");
      this.layoutControlItemAAnalogueUnit.Location = new System.Drawing.Point(0, 220);
      this.layoutControlItemAAnalogueUnit.Name = "layoutControlItemAAnalogueUnit";
      this.layoutControlItemAAnalogueUnit.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlItemAAnalogueUnit.Size = new System.Drawing.Size(183, 22);
      this.layoutControlItemAAnalogueUnit.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
      this.layoutControlItemAAnalogueUnit.TextSize = new System.Drawing.Size(88, 13);
      // 
      // layoutControlItemAMeasuringInterval
      // 
      this.layoutControlItemAMeasuringInterval.Control = this.comboBoxAMeasuringInterval;
      resources.ApplyResources(this.layoutControlItemAMeasuringInterval, "layoutControlItemAMeasuringInterval");
      this.layoutControlItemAMeasuringInterval.Location = new System.Drawing.Point(0, 264);
      this.layoutControlItemAMeasuringInterval.Name = "layoutControlItemAMeasuringInterval";
      this.layoutControlItemAMeasuringInterval.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlItemAMeasuringInterval.Size = new System.Drawing.Size(183, 22);
      this.layoutControlItemAMeasuringInterval.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
      this.layoutControlItemAMeasuringInterval.TextSize = new System.Drawing.Size(88, 13);
      // 
      // layoutControlItemDUnits
      // 
      this.layoutControlItemDUnits.Control = this.simpleButtonDUnits;
      resources.ApplyResources(this.layoutControlItemDUnits, "layoutControlItemDUnits");
      this.layoutControlItemDUnits.Location = new System.Drawing.Point(183, 154);
      this.layoutControlItemDUnits.MaxSize = new System.Drawing.Size(54, 22);
      this.layoutControlItemDUnits.MinSize = new System.Drawing.Size(54, 22);
      this.layoutControlItemDUnits.Name = "layoutControlItemDUnits";
      this.layoutControlItemDUnits.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlItemDUnits.Size = new System.Drawing.Size(54, 22);
      this.layoutControlItemDUnits.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItemDUnits.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemDUnits.TextToControlDistance = 0;
      this.layoutControlItemDUnits.TextVisible = false;
      // 
      // layoutControlItemAUnits
      // 
      this.layoutControlItemAUnits.Control = this.simpleButtonAUnits;
      resources.ApplyResources(this.layoutControlItemAUnits, "layoutControlItemAUnits");
      this.layoutControlItemAUnits.Location = new System.Drawing.Point(183, 220);
      this.layoutControlItemAUnits.MaxSize = new System.Drawing.Size(54, 22);
      this.layoutControlItemAUnits.MinSize = new System.Drawing.Size(54, 22);
      this.layoutControlItemAUnits.Name = "layoutControlItemAUnits";
      this.layoutControlItemAUnits.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlItemAUnits.Size = new System.Drawing.Size(54, 22);
      this.layoutControlItemAUnits.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItemAUnits.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemAUnits.TextToControlDistance = 0;
      this.layoutControlItemAUnits.TextVisible = false;
      // 
      // layoutControlItemDPulseValueUnit
      // 
      this.layoutControlItemDPulseValueUnit.Control = this.textEditDPulseValueUnit;
      resources.ApplyResources(this.layoutControlItemDPulseValueUnit, "layoutControlItemDPulseValueUnit");
      this.layoutControlItemDPulseValueUnit.Location = new System.Drawing.Point(183, 242);
      this.layoutControlItemDPulseValueUnit.MaxSize = new System.Drawing.Size(54, 22);
      this.layoutControlItemDPulseValueUnit.MinSize = new System.Drawing.Size(54, 22);
      this.layoutControlItemDPulseValueUnit.Name = "layoutControlItemDPulseValueUnit";
      this.layoutControlItemDPulseValueUnit.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlItemDPulseValueUnit.Size = new System.Drawing.Size(54, 22);
      this.layoutControlItemDPulseValueUnit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItemDPulseValueUnit.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemDPulseValueUnit.TextToControlDistance = 0;
      this.layoutControlItemDPulseValueUnit.TextVisible = false;
      // 
      // layoutControlItemAMeasuringIntervalUnit
      // 
      this.layoutControlItemAMeasuringIntervalUnit.Control = this.comboBoxAMeasuringIntervalUnit;
      resources.ApplyResources(this.layoutControlItemAMeasuringIntervalUnit, "layoutControlItemAMeasuringIntervalUnit");
      this.layoutControlItemAMeasuringIntervalUnit.Location = new System.Drawing.Point(183, 264);
      this.layoutControlItemAMeasuringIntervalUnit.MaxSize = new System.Drawing.Size(54, 22);
      this.layoutControlItemAMeasuringIntervalUnit.MinSize = new System.Drawing.Size(54, 22);
      this.layoutControlItemAMeasuringIntervalUnit.Name = "layoutControlItemAMeasuringIntervalUnit";
      this.layoutControlItemAMeasuringIntervalUnit.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlItemAMeasuringIntervalUnit.Size = new System.Drawing.Size(54, 22);
      this.layoutControlItemAMeasuringIntervalUnit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItemAMeasuringIntervalUnit.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemAMeasuringIntervalUnit.TextToControlDistance = 0;
      this.layoutControlItemAMeasuringIntervalUnit.TextVisible = false;
      // 
      // layoutControlItemDUnits1
      // 
      this.layoutControlItemDUnits1.Control = this.simpleButtonDUnitsFlow;
      resources.ApplyResources(this.layoutControlItemDUnits1, "layoutControlItemDUnits1");
      this.layoutControlItemDUnits1.Location = new System.Drawing.Point(183, 286);
      this.layoutControlItemDUnits1.MaxSize = new System.Drawing.Size(54, 22);
      this.layoutControlItemDUnits1.MinSize = new System.Drawing.Size(54, 22);
      this.layoutControlItemDUnits1.Name = "layoutControlItemDUnits1";
      this.layoutControlItemDUnits1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlItemDUnits1.Size = new System.Drawing.Size(54, 22);
      this.layoutControlItemDUnits1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItemDUnits1.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemDUnits1.TextToControlDistance = 0;
      this.layoutControlItemDUnits1.TextVisible = false;
      // 
      // emptySpaceItem1
      // 
      this.emptySpaceItem1.AllowHotTrack = false;
      resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
      this.emptySpaceItem1.Location = new System.Drawing.Point(0, 352);
      this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 1);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new System.Drawing.Size(237, 30);
      this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
      // 
      // layoutControlItemChannelStatus
      // 
      this.layoutControlItemChannelStatus.Control = this.textEditStatus;
      resources.ApplyResources(this.layoutControlItemChannelStatus, "layoutControlItemChannelStatus");
      this.layoutControlItemChannelStatus.Location = new System.Drawing.Point(0, 330);
      this.layoutControlItemChannelStatus.Name = "layoutControlItemChannelStatus";
      this.layoutControlItemChannelStatus.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlItemChannelStatus.Size = new System.Drawing.Size(237, 22);
      this.layoutControlItemChannelStatus.Spacing = new DevExpress.XtraLayout.Utils.Padding(3, 0, 0, 0);
      this.layoutControlItemChannelStatus.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemChannelStatus.TextToControlDistance = 0;
      this.layoutControlItemChannelStatus.TextVisible = false;
      // 
      // FrameChannel
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.layoutControl);
      this.DoubleBuffered = true;
      this.Name = "FrameChannel";
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
      this.layoutControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.textEditStatus.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupContainerEditUserMemo.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupContainerUserMemo)).EndInit();
      this.popupContainerUserMemo.ResumeLayout(false);
      this.splitContainerUserMemo.Panel1.ResumeLayout(false);
      this.splitContainerUserMemo.Panel2.ResumeLayout(false);
      this.splitContainerUserMemo.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.memoEditUserMemo.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.memoEditUserMemoPC.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditAMemoryTresholdUnit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditAMemoryTreshold.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxAMeasuringIntervalUnit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxAMeasuringInterval.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxAAnalogueUnit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditAUpperValue.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditALowerValueUnit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditALowerValue.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditAUpperValueUnit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxDFlowrateUnit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditDPulseValue.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditDPredivider.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxDPulseUnit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditDCounterUnit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditDCounterReading.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxOperation.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditChannelComment.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxChannelMode.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditChannelName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditChannelNumber.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditDPulseValueUnit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChannelNumber)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChannelName)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChannelMode)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChannelNote)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOperation)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDCounterReading)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDCounterUnit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDPulseUnit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDPredivider)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDPulseValue)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDFlowrateUnit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAMemoryTreshold)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAMemoryTresholdUnit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUserComments)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemALowerValue)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemALowerValueUnit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAUpperValue)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAUpperValueUnit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAAnalogueUnit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAMeasuringInterval)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDUnits)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAUnits)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDPulseValueUnit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAMeasuringIntervalUnit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDUnits1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChannelStatus)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraLayout.LayoutControl layoutControl;
    private DevExpress.XtraEditors.TextEdit textEditStatus;
    private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditUserMemo;
    private DevExpress.XtraEditors.PopupContainerControl popupContainerUserMemo;
    private System.Windows.Forms.SplitContainer splitContainerUserMemo;
    private DevExpress.XtraEditors.MemoEdit memoEditUserMemo;
    private DevExpress.XtraEditors.MemoEdit memoEditUserMemoPC;
    private DevExpress.XtraEditors.TextEdit textEditAMemoryTresholdUnit;
    private DevExpress.XtraEditors.SpinEdit spinEditAMemoryTreshold;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxAMeasuringIntervalUnit;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxAMeasuringInterval;
    private DevExpress.XtraEditors.SimpleButton simpleButtonAUnits;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxAAnalogueUnit;
    private DevExpress.XtraEditors.SpinEdit spinEditAUpperValue;
    private DevExpress.XtraEditors.TextEdit textEditALowerValueUnit;
    private DevExpress.XtraEditors.SpinEdit spinEditALowerValue;
    private DevExpress.XtraEditors.TextEdit textEditAUpperValueUnit;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxDFlowrateUnit;
    private DevExpress.XtraEditors.SpinEdit spinEditDPulseValue;
    private DevExpress.XtraEditors.SpinEdit spinEditDPredivider;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxDPulseUnit;
    private DevExpress.XtraEditors.TextEdit textEditDCounterUnit;
    private DevExpress.XtraEditors.SpinEdit spinEditDCounterReading;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxOperation;
    private DevExpress.XtraEditors.TextEdit textEditChannelComment;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxChannelMode;
    private DevExpress.XtraEditors.TextEdit textEditChannelName;
    private DevExpress.XtraEditors.TextEdit textEditChannelNumber;
    private DevExpress.XtraEditors.TextEdit textEditDPulseValueUnit;
    private DevExpress.XtraEditors.SimpleButton simpleButtonDUnits;
    private DevExpress.XtraEditors.SimpleButton simpleButtonDUnitsFlow;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemChannelNumber;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemChannelName;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemChannelMode;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemChannelNote;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOperation;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDCounterReading;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDCounterUnit;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDPulseUnit;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDPredivider;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDPulseValue;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDFlowrateUnit;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAMemoryTreshold;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAMemoryTresholdUnit;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUserComments;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemALowerValue;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemALowerValueUnit;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAUpperValue;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAUpperValueUnit;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAAnalogueUnit;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAMeasuringInterval;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDUnits;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAUnits;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDPulseValueUnit;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAMeasuringIntervalUnit;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDUnits1;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    internal DevExpress.XtraLayout.LayoutControlItem layoutControlItemChannelStatus;
  }
}
