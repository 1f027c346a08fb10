namespace BriteNo
{
    partial class FrameAlarmSource
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameAlarmSource));
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.textEditUpperUnit = new DevExpress.XtraEditors.TextEdit();
            this.textEditLowerUnit = new DevExpress.XtraEditors.TextEdit();
            this.spinEditTimeInterval = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditUpper = new DevExpress.XtraEditors.SpinEdit();
            this.textEditTimeIntervalUnit = new DevExpress.XtraEditors.TextEdit();
            this.spinEditLower = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxOperation = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroupRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemOperation = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLower = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemUpper = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemInterval = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemIntervalUnit = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLowerUnit = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemUpperUnit = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditUpperUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLowerUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTimeInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditUpper.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTimeIntervalUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLower.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxOperation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOperation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUpper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemIntervalUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLowerUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUpperUnit)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.textEditUpperUnit);
            this.layoutControl.Controls.Add(this.textEditLowerUnit);
            this.layoutControl.Controls.Add(this.spinEditTimeInterval);
            this.layoutControl.Controls.Add(this.spinEditUpper);
            this.layoutControl.Controls.Add(this.textEditTimeIntervalUnit);
            this.layoutControl.Controls.Add(this.spinEditLower);
            this.layoutControl.Controls.Add(this.comboBoxOperation);
            resources.ApplyResources(this.layoutControl, "layoutControl");
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1222, 243, 485, 658);
            this.layoutControl.Root = this.layoutControlGroupRoot;
            // 
            // textEditUpperUnit
            // 
            resources.ApplyResources(this.textEditUpperUnit, "textEditUpperUnit");
            this.textEditUpperUnit.Name = "textEditUpperUnit";
            this.textEditUpperUnit.Properties.ReadOnly = true;
            this.textEditUpperUnit.StyleController = this.layoutControl;
            // 
            // textEditLowerUnit
            // 
            resources.ApplyResources(this.textEditLowerUnit, "textEditLowerUnit");
            this.textEditLowerUnit.Name = "textEditLowerUnit";
            this.textEditLowerUnit.Properties.ReadOnly = true;
            this.textEditLowerUnit.StyleController = this.layoutControl;
            // 
            // spinEditTimeInterval
            // 
            resources.ApplyResources(this.spinEditTimeInterval, "spinEditTimeInterval");
            this.spinEditTimeInterval.Name = "spinEditTimeInterval";
            this.spinEditTimeInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditTimeInterval.Properties.Mask.EditMask = resources.GetString("spinEditTimeInterval.Properties.Mask.EditMask");
            this.spinEditTimeInterval.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.spinEditTimeInterval.StyleController = this.layoutControl;
            this.spinEditTimeInterval.ValueChanged += new System.EventHandler(this.spinEditTimeInterval_ValueChanged);
            // 
            // spinEditUpper
            // 
            resources.ApplyResources(this.spinEditUpper, "spinEditUpper");
            this.spinEditUpper.Name = "spinEditUpper";
            this.spinEditUpper.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditUpper.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditUpper.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditUpper.Properties.IsFloatValue = false;
            this.spinEditUpper.Properties.Mask.EditMask = resources.GetString("spinEditUpper.Properties.Mask.EditMask");
            this.spinEditUpper.StyleController = this.layoutControl;
            this.spinEditUpper.ValueChanged += new System.EventHandler(this.spinEditUpper_ValueChanged);
            // 
            // textEditTimeIntervalUnit
            // 
            resources.ApplyResources(this.textEditTimeIntervalUnit, "textEditTimeIntervalUnit");
            this.textEditTimeIntervalUnit.Name = "textEditTimeIntervalUnit";
            this.textEditTimeIntervalUnit.Properties.ReadOnly = true;
            this.textEditTimeIntervalUnit.StyleController = this.layoutControl;
            // 
            // spinEditLower
            // 
            resources.ApplyResources(this.spinEditLower, "spinEditLower");
            this.spinEditLower.Name = "spinEditLower";
            this.spinEditLower.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditLower.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditLower.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditLower.Properties.IsFloatValue = false;
            this.spinEditLower.Properties.Mask.EditMask = resources.GetString("spinEditLower.Properties.Mask.EditMask");
            this.spinEditLower.StyleController = this.layoutControl;
            this.spinEditLower.ValueChanged += new System.EventHandler(this.spinEditLower_ValueChanged);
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
            this.comboBoxOperation.StyleController = this.layoutControl;
            this.comboBoxOperation.SelectedIndexChanged += new System.EventHandler(this.comboBoxOperation_SelectedIndexChanged);
            // 
            // layoutControlGroupRoot
            // 
            resources.ApplyResources(this.layoutControlGroupRoot, "layoutControlGroupRoot");
            this.layoutControlGroupRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroupRoot.GroupBordersVisible = false;
            this.layoutControlGroupRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem2,
            this.layoutControlItemOperation,
            this.layoutControlItemLower,
            this.layoutControlItemUpper,
            this.layoutControlItemInterval,
            this.layoutControlItemIntervalUnit,
            this.layoutControlItemLowerUnit,
            this.layoutControlItemUpperUnit});
            this.layoutControlGroupRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupRoot.Name = "layoutControlGroupRoot";
            this.layoutControlGroupRoot.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignLocal;
            this.layoutControlGroupRoot.OptionsItemText.TextToControlDistance = 2;
            this.layoutControlGroupRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroupRoot.Size = new System.Drawing.Size(343, 400);
            this.layoutControlGroupRoot.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 88);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(10, 1);
            this.emptySpaceItem2.Name = "emptySpaceItem1";
            this.emptySpaceItem2.Size = new System.Drawing.Size(341, 310);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemOperation
            // 
            this.layoutControlItemOperation.Control = this.comboBoxOperation;
            resources.ApplyResources(this.layoutControlItemOperation, "layoutControlItemOperation");
            this.layoutControlItemOperation.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemOperation.MaxSize = new System.Drawing.Size(0, 22);
            this.layoutControlItemOperation.MinSize = new System.Drawing.Size(136, 22);
            this.layoutControlItemOperation.Name = "layoutControlItemOperation";
            this.layoutControlItemOperation.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlItemOperation.Size = new System.Drawing.Size(341, 22);
            this.layoutControlItemOperation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemOperation.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
            this.layoutControlItemOperation.TextSize = new System.Drawing.Size(77, 13);
            // 
            // layoutControlItemLower
            // 
            this.layoutControlItemLower.Control = this.spinEditLower;
            resources.ApplyResources(this.layoutControlItemLower, "layoutControlItemLower");
            this.layoutControlItemLower.Location = new System.Drawing.Point(0, 22);
            this.layoutControlItemLower.MaxSize = new System.Drawing.Size(0, 22);
            this.layoutControlItemLower.MinSize = new System.Drawing.Size(136, 22);
            this.layoutControlItemLower.Name = "layoutControlItemLower";
            this.layoutControlItemLower.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlItemLower.Size = new System.Drawing.Size(301, 22);
            this.layoutControlItemLower.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemLower.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
            this.layoutControlItemLower.TextSize = new System.Drawing.Size(77, 13);
            // 
            // layoutControlItemUpper
            // 
            this.layoutControlItemUpper.Control = this.spinEditUpper;
            resources.ApplyResources(this.layoutControlItemUpper, "layoutControlItemUpper");
            this.layoutControlItemUpper.Location = new System.Drawing.Point(0, 44);
            this.layoutControlItemUpper.MaxSize = new System.Drawing.Size(0, 22);
            this.layoutControlItemUpper.MinSize = new System.Drawing.Size(136, 22);
            this.layoutControlItemUpper.Name = "layoutControlItemUpper";
            this.layoutControlItemUpper.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlItemUpper.Size = new System.Drawing.Size(301, 22);
            this.layoutControlItemUpper.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemUpper.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
            this.layoutControlItemUpper.TextSize = new System.Drawing.Size(77, 13);
            // 
            // layoutControlItemInterval
            // 
            this.layoutControlItemInterval.Control = this.spinEditTimeInterval;
            resources.ApplyResources(this.layoutControlItemInterval, "layoutControlItemInterval");
            this.layoutControlItemInterval.Location = new System.Drawing.Point(0, 66);
            this.layoutControlItemInterval.MaxSize = new System.Drawing.Size(0, 22);
            this.layoutControlItemInterval.MinSize = new System.Drawing.Size(136, 22);
            this.layoutControlItemInterval.Name = "layoutControlItemInterval";
            this.layoutControlItemInterval.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlItemInterval.Size = new System.Drawing.Size(301, 22);
            this.layoutControlItemInterval.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemInterval.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 0, 0, 0);
            this.layoutControlItemInterval.TextSize = new System.Drawing.Size(77, 13);
            // 
            // layoutControlItemIntervalUnit
            // 
            this.layoutControlItemIntervalUnit.Control = this.textEditTimeIntervalUnit;
            resources.ApplyResources(this.layoutControlItemIntervalUnit, "layoutControlItemIntervalUnit");
            this.layoutControlItemIntervalUnit.Location = new System.Drawing.Point(301, 66);
            this.layoutControlItemIntervalUnit.MaxSize = new System.Drawing.Size(40, 22);
            this.layoutControlItemIntervalUnit.MinSize = new System.Drawing.Size(40, 22);
            this.layoutControlItemIntervalUnit.Name = "layoutControlItemIntervalUnit";
            this.layoutControlItemIntervalUnit.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlItemIntervalUnit.Size = new System.Drawing.Size(40, 22);
            this.layoutControlItemIntervalUnit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemIntervalUnit.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemIntervalUnit.TextToControlDistance = 0;
            this.layoutControlItemIntervalUnit.TextVisible = false;
            // 
            // layoutControlItemLowerUnit
            // 
            this.layoutControlItemLowerUnit.Control = this.textEditLowerUnit;
            resources.ApplyResources(this.layoutControlItemLowerUnit, "layoutControlItemLowerUnit");
            this.layoutControlItemLowerUnit.Location = new System.Drawing.Point(301, 22);
            this.layoutControlItemLowerUnit.MaxSize = new System.Drawing.Size(40, 22);
            this.layoutControlItemLowerUnit.MinSize = new System.Drawing.Size(40, 22);
            this.layoutControlItemLowerUnit.Name = "layoutControlItemLowerUnit";
            this.layoutControlItemLowerUnit.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlItemLowerUnit.Size = new System.Drawing.Size(40, 22);
            this.layoutControlItemLowerUnit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemLowerUnit.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemLowerUnit.TextToControlDistance = 0;
            this.layoutControlItemLowerUnit.TextVisible = false;
            // 
            // layoutControlItemUpperUnit
            // 
            this.layoutControlItemUpperUnit.Control = this.textEditUpperUnit;
            resources.ApplyResources(this.layoutControlItemUpperUnit, "layoutControlItemUpperUnit");
            this.layoutControlItemUpperUnit.Location = new System.Drawing.Point(301, 44);
            this.layoutControlItemUpperUnit.MaxSize = new System.Drawing.Size(40, 22);
            this.layoutControlItemUpperUnit.MinSize = new System.Drawing.Size(40, 22);
            this.layoutControlItemUpperUnit.Name = "layoutControlItemUpperUnit";
            this.layoutControlItemUpperUnit.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlItemUpperUnit.Size = new System.Drawing.Size(40, 22);
            this.layoutControlItemUpperUnit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemUpperUnit.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemUpperUnit.TextToControlDistance = 0;
            this.layoutControlItemUpperUnit.TextVisible = false;
            // 
            // FrameAlarmSource
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "FrameAlarmSource";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditUpperUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLowerUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTimeInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditUpper.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTimeIntervalUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLower.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxOperation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOperation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUpper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemIntervalUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLowerUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUpperUnit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraEditors.TextEdit textEditUpperUnit;
        private DevExpress.XtraEditors.TextEdit textEditLowerUnit;
        private DevExpress.XtraEditors.SpinEdit spinEditTimeInterval;
        private DevExpress.XtraEditors.SpinEdit spinEditUpper;
        private DevExpress.XtraEditors.TextEdit textEditTimeIntervalUnit;
        private DevExpress.XtraEditors.SpinEdit spinEditLower;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRoot;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOperation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLower;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUpper;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemInterval;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemIntervalUnit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLowerUnit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUpperUnit;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxOperation;
    }
}
