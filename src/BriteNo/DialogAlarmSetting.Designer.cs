namespace BriteNo {
    partial class DialogAlarmSetting {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogAlarmSetting));
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.textEditLoggerTime = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonClear = new DevExpress.XtraEditors.SimpleButton();
            this.frameAlarmStatus3 = new FrameAlarmStatus();
            this.frameAlarmStatus2 = new FrameAlarmStatus();
            this.frameAlarmStatus1 = new FrameAlarmStatus();
            this.frameAlarmStatus0 = new FrameAlarmStatus();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.frameAlarmSource3 = new FrameAlarmSource();
            this.frameAlarmSource2 = new FrameAlarmSource();
            this.frameAlarmSource1 = new FrameAlarmSource();
            this.frameAlarmSource0 = new FrameAlarmSource();
            this.layoutControlGroupRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupAlarmSource = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemSource1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSource2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSource3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSource4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupAlarmStatus = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemStatus1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemStatus2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemStatus3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemStatus4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemUpdate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemClear = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLoggerTime = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLoggerTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAlarmSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSource4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAlarmStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStatus1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStatus2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStatus3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStatus4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLoggerTime)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.textEditLoggerTime);
            this.layoutControl.Controls.Add(this.simpleButtonClear);
            this.layoutControl.Controls.Add(this.frameAlarmStatus3);
            this.layoutControl.Controls.Add(this.frameAlarmStatus2);
            this.layoutControl.Controls.Add(this.frameAlarmStatus1);
            this.layoutControl.Controls.Add(this.frameAlarmStatus0);
            this.layoutControl.Controls.Add(this.simpleButtonClose);
            this.layoutControl.Controls.Add(this.simpleButtonUpdate);
            this.layoutControl.Controls.Add(this.frameAlarmSource3);
            this.layoutControl.Controls.Add(this.frameAlarmSource2);
            this.layoutControl.Controls.Add(this.frameAlarmSource1);
            this.layoutControl.Controls.Add(this.frameAlarmSource0);
            resources.ApplyResources(this.layoutControl, "layoutControl");
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(854, 372, 446, 552);
            this.layoutControl.Root = this.layoutControlGroupRoot;
            // 
            // textEditLoggerTime
            // 
            resources.ApplyResources(this.textEditLoggerTime, "textEditLoggerTime");
            this.textEditLoggerTime.Name = "textEditLoggerTime";
            this.textEditLoggerTime.Properties.ReadOnly = true;
            this.textEditLoggerTime.StyleController = this.layoutControl;
            // 
            // simpleButtonClear
            // 
            resources.ApplyResources(this.simpleButtonClear, "simpleButtonClear");
            this.simpleButtonClear.Name = "simpleButtonClear";
            this.simpleButtonClear.StyleController = this.layoutControl;
            this.simpleButtonClear.Click += new System.EventHandler(this.simpleButtonClear_Click);
            // 
            // frameAlarmStatus3
            // 
            resources.ApplyResources(this.frameAlarmStatus3, "frameAlarmStatus3");
            this.frameAlarmStatus3.Name = "frameAlarmStatus3";
            // 
            // frameAlarmStatus2
            // 
            resources.ApplyResources(this.frameAlarmStatus2, "frameAlarmStatus2");
            this.frameAlarmStatus2.Name = "frameAlarmStatus2";
            // 
            // frameAlarmStatus1
            // 
            resources.ApplyResources(this.frameAlarmStatus1, "frameAlarmStatus1");
            this.frameAlarmStatus1.Name = "frameAlarmStatus1";
            // 
            // frameAlarmStatus0
            // 
            resources.ApplyResources(this.frameAlarmStatus0, "frameAlarmStatus0");
            this.frameAlarmStatus0.Name = "frameAlarmStatus0";
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.simpleButtonClose, "simpleButtonClose");
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.StyleController = this.layoutControl;
            // 
            // simpleButtonUpdate
            // 
            resources.ApplyResources(this.simpleButtonUpdate, "simpleButtonUpdate");
            this.simpleButtonUpdate.Name = "simpleButtonUpdate";
            this.simpleButtonUpdate.StyleController = this.layoutControl;
            this.simpleButtonUpdate.Click += new System.EventHandler(this.simpleButtonUpdate_Click);
            // 
            // frameAlarmSource3
            // 
            resources.ApplyResources(this.frameAlarmSource3, "frameAlarmSource3");
            this.frameAlarmSource3.Name = "frameAlarmSource3";
            // 
            // frameAlarmSource2
            // 
            resources.ApplyResources(this.frameAlarmSource2, "frameAlarmSource2");
            this.frameAlarmSource2.Name = "frameAlarmSource2";
            // 
            // frameAlarmSource1
            // 
            resources.ApplyResources(this.frameAlarmSource1, "frameAlarmSource1");
            this.frameAlarmSource1.Name = "frameAlarmSource1";
            // 
            // frameAlarmSource0
            // 
            resources.ApplyResources(this.frameAlarmSource0, "frameAlarmSource0");
            this.frameAlarmSource0.Name = "frameAlarmSource0";
            // 
            // layoutControlGroupRoot
            // 
            resources.ApplyResources(this.layoutControlGroupRoot, "layoutControlGroupRoot");
            this.layoutControlGroupRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupRoot.GroupBordersVisible = false;
            this.layoutControlGroupRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupAlarmSource,
            this.layoutControlGroupAlarmStatus,
            this.layoutControlItemUpdate,
            this.layoutControlItemCancel,
            this.emptySpaceItem1,
            this.layoutControlItemClear,
            this.layoutControlItemLoggerTime});
            this.layoutControlGroupRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupRoot.Name = "layoutControlGroupRoot";
            this.layoutControlGroupRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroupRoot.Size = new System.Drawing.Size(826, 289);
            this.layoutControlGroupRoot.TextVisible = false;
            // 
            // layoutControlGroupAlarmSource
            // 
            resources.ApplyResources(this.layoutControlGroupAlarmSource, "layoutControlGroupAlarmSource");
            this.layoutControlGroupAlarmSource.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemSource1,
            this.layoutControlItemSource2,
            this.layoutControlItemSource3,
            this.layoutControlItemSource4});
            this.layoutControlGroupAlarmSource.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupAlarmSource.Name = "layoutControlGroupAlarmSource";
            this.layoutControlGroupAlarmSource.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroupAlarmSource.Size = new System.Drawing.Size(816, 146);
            // 
            // layoutControlItemSource1
            // 
            this.layoutControlItemSource1.Control = this.frameAlarmSource0;
            resources.ApplyResources(this.layoutControlItemSource1, "layoutControlItemSource1");
            this.layoutControlItemSource1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemSource1.Name = "layoutControlItemSource1";
            this.layoutControlItemSource1.Size = new System.Drawing.Size(200, 111);
            this.layoutControlItemSource1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemSource1.TextSize = new System.Drawing.Size(58, 13);
            // 
            // layoutControlItemSource2
            // 
            this.layoutControlItemSource2.Control = this.frameAlarmSource1;
            resources.ApplyResources(this.layoutControlItemSource2, "layoutControlItemSource2");
            this.layoutControlItemSource2.Location = new System.Drawing.Point(200, 0);
            this.layoutControlItemSource2.Name = "layoutControlItemSource2";
            this.layoutControlItemSource2.Size = new System.Drawing.Size(200, 111);
            this.layoutControlItemSource2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemSource2.TextSize = new System.Drawing.Size(58, 13);
            // 
            // layoutControlItemSource3
            // 
            this.layoutControlItemSource3.Control = this.frameAlarmSource2;
            resources.ApplyResources(this.layoutControlItemSource3, "layoutControlItemSource3");
            this.layoutControlItemSource3.Location = new System.Drawing.Point(400, 0);
            this.layoutControlItemSource3.Name = "layoutControlItemSource3";
            this.layoutControlItemSource3.Size = new System.Drawing.Size(200, 111);
            this.layoutControlItemSource3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemSource3.TextSize = new System.Drawing.Size(58, 13);
            // 
            // layoutControlItemSource4
            // 
            this.layoutControlItemSource4.Control = this.frameAlarmSource3;
            resources.ApplyResources(this.layoutControlItemSource4, "layoutControlItemSource4");
            this.layoutControlItemSource4.Location = new System.Drawing.Point(600, 0);
            this.layoutControlItemSource4.Name = "layoutControlItemSource4";
            this.layoutControlItemSource4.Size = new System.Drawing.Size(200, 111);
            this.layoutControlItemSource4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemSource4.TextSize = new System.Drawing.Size(58, 13);
            // 
            // layoutControlGroupAlarmStatus
            // 
            resources.ApplyResources(this.layoutControlGroupAlarmStatus, "layoutControlGroupAlarmStatus");
            this.layoutControlGroupAlarmStatus.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemStatus1,
            this.layoutControlItemStatus2,
            this.layoutControlItemStatus3,
            this.layoutControlItemStatus4});
            this.layoutControlGroupAlarmStatus.Location = new System.Drawing.Point(0, 146);
            this.layoutControlGroupAlarmStatus.Name = "layoutControlGroupAlarmStatus";
            this.layoutControlGroupAlarmStatus.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroupAlarmStatus.Size = new System.Drawing.Size(816, 102);
            // 
            // layoutControlItemStatus1
            // 
            this.layoutControlItemStatus1.Control = this.frameAlarmStatus0;
            resources.ApplyResources(this.layoutControlItemStatus1, "layoutControlItemStatus1");
            this.layoutControlItemStatus1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemStatus1.Name = "layoutControlItemStatus1";
            this.layoutControlItemStatus1.Size = new System.Drawing.Size(200, 67);
            this.layoutControlItemStatus1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemStatus1.TextSize = new System.Drawing.Size(58, 13);
            // 
            // layoutControlItemStatus2
            // 
            this.layoutControlItemStatus2.Control = this.frameAlarmStatus1;
            resources.ApplyResources(this.layoutControlItemStatus2, "layoutControlItemStatus2");
            this.layoutControlItemStatus2.Location = new System.Drawing.Point(200, 0);
            this.layoutControlItemStatus2.Name = "layoutControlItemStatus2";
            this.layoutControlItemStatus2.Size = new System.Drawing.Size(200, 67);
            this.layoutControlItemStatus2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemStatus2.TextSize = new System.Drawing.Size(58, 13);
            // 
            // layoutControlItemStatus3
            // 
            this.layoutControlItemStatus3.Control = this.frameAlarmStatus2;
            resources.ApplyResources(this.layoutControlItemStatus3, "layoutControlItemStatus3");
            this.layoutControlItemStatus3.Location = new System.Drawing.Point(400, 0);
            this.layoutControlItemStatus3.Name = "layoutControlItemStatus3";
            this.layoutControlItemStatus3.Size = new System.Drawing.Size(200, 67);
            this.layoutControlItemStatus3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemStatus3.TextSize = new System.Drawing.Size(58, 13);
            // 
            // layoutControlItemStatus4
            // 
            this.layoutControlItemStatus4.Control = this.frameAlarmStatus3;
            resources.ApplyResources(this.layoutControlItemStatus4, "layoutControlItemStatus4");
            this.layoutControlItemStatus4.Location = new System.Drawing.Point(600, 0);
            this.layoutControlItemStatus4.Name = "layoutControlItemStatus4";
            this.layoutControlItemStatus4.Size = new System.Drawing.Size(200, 67);
            this.layoutControlItemStatus4.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemStatus4.TextSize = new System.Drawing.Size(58, 13);
            // 
            // layoutControlItemUpdate
            // 
            this.layoutControlItemUpdate.Control = this.simpleButtonUpdate;
            resources.ApplyResources(this.layoutControlItemUpdate, "layoutControlItemUpdate");
            this.layoutControlItemUpdate.Location = new System.Drawing.Point(618, 248);
            this.layoutControlItemUpdate.MaxSize = new System.Drawing.Size(99, 31);
            this.layoutControlItemUpdate.MinSize = new System.Drawing.Size(99, 31);
            this.layoutControlItemUpdate.Name = "layoutControlItemUpdate";
            this.layoutControlItemUpdate.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 7, 2);
            this.layoutControlItemUpdate.Size = new System.Drawing.Size(99, 31);
            this.layoutControlItemUpdate.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemUpdate.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemUpdate.TextToControlDistance = 0;
            this.layoutControlItemUpdate.TextVisible = false;
            // 
            // layoutControlItemCancel
            // 
            this.layoutControlItemCancel.Control = this.simpleButtonClose;
            resources.ApplyResources(this.layoutControlItemCancel, "layoutControlItemCancel");
            this.layoutControlItemCancel.Location = new System.Drawing.Point(717, 248);
            this.layoutControlItemCancel.MaxSize = new System.Drawing.Size(99, 31);
            this.layoutControlItemCancel.MinSize = new System.Drawing.Size(99, 31);
            this.layoutControlItemCancel.Name = "layoutControlItemCancel";
            this.layoutControlItemCancel.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 7, 2);
            this.layoutControlItemCancel.Size = new System.Drawing.Size(99, 31);
            this.layoutControlItemCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCancel.TextToControlDistance = 0;
            this.layoutControlItemCancel.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(206, 248);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(313, 31);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemClear
            // 
            this.layoutControlItemClear.Control = this.simpleButtonClear;
            resources.ApplyResources(this.layoutControlItemClear, "layoutControlItemClear");
            this.layoutControlItemClear.Location = new System.Drawing.Point(519, 248);
            this.layoutControlItemClear.MaxSize = new System.Drawing.Size(99, 31);
            this.layoutControlItemClear.MinSize = new System.Drawing.Size(99, 31);
            this.layoutControlItemClear.Name = "layoutControlItemClear";
            this.layoutControlItemClear.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 7, 2);
            this.layoutControlItemClear.Size = new System.Drawing.Size(99, 31);
            this.layoutControlItemClear.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemClear.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemClear.TextToControlDistance = 0;
            this.layoutControlItemClear.TextVisible = false;
            // 
            // layoutControlItemLoggerTime
            // 
            this.layoutControlItemLoggerTime.Control = this.textEditLoggerTime;
            resources.ApplyResources(this.layoutControlItemLoggerTime, "layoutControlItemLoggerTime");
            this.layoutControlItemLoggerTime.FillControlToClientArea = false;
            this.layoutControlItemLoggerTime.Location = new System.Drawing.Point(0, 248);
            this.layoutControlItemLoggerTime.MaxSize = new System.Drawing.Size(206, 30);
            this.layoutControlItemLoggerTime.MinSize = new System.Drawing.Size(206, 30);
            this.layoutControlItemLoggerTime.Name = "layoutControlItemLoggerTime";
            this.layoutControlItemLoggerTime.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 8, 2);
            this.layoutControlItemLoggerTime.Size = new System.Drawing.Size(206, 31);
            this.layoutControlItemLoggerTime.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemLoggerTime.TextSize = new System.Drawing.Size(58, 13);
            // 
            // DialogAlarmSetting
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogAlarmSetting";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DialogAlarmSetting_FormClosing);
            this.Shown += new System.EventHandler(this.DialogAlarmSetting_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditLoggerTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAlarmSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSource4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAlarmStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStatus1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStatus2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStatus3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStatus4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUpdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLoggerTime)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private FrameAlarmStatus frameAlarmStatus3;
        private FrameAlarmStatus frameAlarmStatus2;
        private FrameAlarmStatus frameAlarmStatus1;
        private FrameAlarmStatus frameAlarmStatus0;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.SimpleButton simpleButtonUpdate;
        private FrameAlarmSource frameAlarmSource3;
        private FrameAlarmSource frameAlarmSource2;
        private FrameAlarmSource frameAlarmSource1;
        private FrameAlarmSource frameAlarmSource0;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRoot;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupAlarmSource;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSource1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSource2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSource3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSource4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupAlarmStatus;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStatus1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStatus2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStatus3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStatus4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUpdate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCancel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClear;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemClear;
        private DevExpress.XtraEditors.TextEdit textEditLoggerTime;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLoggerTime;
    }
}
