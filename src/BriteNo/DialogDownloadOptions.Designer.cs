namespace BriteNo
{
    partial class DialogDownloadOptions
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogDownloadOptions));
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.radioGroupDownload = new DevExpress.XtraEditors.RadioGroup();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.textEditLogger = new DevExpress.XtraEditors.TextEdit();
            this.textEditSite = new DevExpress.XtraEditors.TextEdit();
            this.textEditArea = new DevExpress.XtraEditors.TextEdit();
            this.textEditDailyEnd = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.textEditDailyStart = new DevExpress.XtraEditors.TextEdit();
            this.textEditHourlyEnd = new DevExpress.XtraEditors.TextEdit();
            this.textEditHourlyStart = new DevExpress.XtraEditors.TextEdit();
            this.checkEditOverwrite = new DevExpress.XtraEditors.CheckEdit();
            this.textEditDetailedStart = new DevExpress.XtraEditors.TextEdit();
            this.checkEditDeleteData = new DevExpress.XtraEditors.CheckEdit();
            this.textEditDetailedEnd = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroupRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupInterval = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemDetailedStart = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDetailedEnd = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemHourlyStart = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemHourlyEnd = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDailyStart = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDailyEnd = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupLoggerData = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemDeleteData = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupTargetDirectory = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemArea = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSite = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLogger = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOverwriteDirectory = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroupDownload = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemDownload = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupDownload.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLogger.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditArea.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDailyEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDailyStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHourlyEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHourlyStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOverwrite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDetailedStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDeleteData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDetailedEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDetailedStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDetailedEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHourlyStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHourlyEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDailyStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDailyEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupLoggerData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDeleteData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTargetDirectory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLogger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOverwriteDirectory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDownload)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDownload)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.radioGroupDownload);
            this.layoutControl.Controls.Add(this.simpleButtonCancel);
            this.layoutControl.Controls.Add(this.textEditLogger);
            this.layoutControl.Controls.Add(this.textEditSite);
            this.layoutControl.Controls.Add(this.textEditArea);
            this.layoutControl.Controls.Add(this.textEditDailyEnd);
            this.layoutControl.Controls.Add(this.simpleButtonOK);
            this.layoutControl.Controls.Add(this.textEditDailyStart);
            this.layoutControl.Controls.Add(this.textEditHourlyEnd);
            this.layoutControl.Controls.Add(this.textEditHourlyStart);
            this.layoutControl.Controls.Add(this.checkEditOverwrite);
            this.layoutControl.Controls.Add(this.textEditDetailedStart);
            this.layoutControl.Controls.Add(this.checkEditDeleteData);
            this.layoutControl.Controls.Add(this.textEditDetailedEnd);
            resources.ApplyResources(this.layoutControl, "layoutControl");
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1068, 210, 477, 545);
            this.layoutControl.OptionsFocus.EnableAutoTabOrder = false;
            this.layoutControl.Root = this.layoutControlGroupRoot;
            // 
            // radioGroupDownload
            // 
            resources.ApplyResources(this.radioGroupDownload, "radioGroupDownload");
            this.radioGroupDownload.Name = "radioGroupDownload";
            this.radioGroupDownload.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupDownload.Properties.Items"), resources.GetString("radioGroupDownload.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupDownload.Properties.Items2"), resources.GetString("radioGroupDownload.Properties.Items3"))});
            this.radioGroupDownload.StyleController = this.layoutControl;
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.StyleController = this.layoutControl;
            // 
            // textEditLogger
            // 
            resources.ApplyResources(this.textEditLogger, "textEditLogger");
            this.textEditLogger.Name = "textEditLogger";
            this.textEditLogger.StyleController = this.layoutControl;
            // 
            // textEditSite
            // 
            resources.ApplyResources(this.textEditSite, "textEditSite");
            this.textEditSite.Name = "textEditSite";
            this.textEditSite.StyleController = this.layoutControl;
            // 
            // textEditArea
            // 
            resources.ApplyResources(this.textEditArea, "textEditArea");
            this.textEditArea.Name = "textEditArea";
            this.textEditArea.StyleController = this.layoutControl;
            // 
            // textEditDailyEnd
            // 
            resources.ApplyResources(this.textEditDailyEnd, "textEditDailyEnd");
            this.textEditDailyEnd.Name = "textEditDailyEnd";
            this.textEditDailyEnd.Properties.ReadOnly = true;
            this.textEditDailyEnd.StyleController = this.layoutControl;
            this.textEditDailyEnd.TabStop = false;
            // 
            // simpleButtonOK
            // 
            resources.ApplyResources(this.simpleButtonOK, "simpleButtonOK");
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.StyleController = this.layoutControl;
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // textEditDailyStart
            // 
            resources.ApplyResources(this.textEditDailyStart, "textEditDailyStart");
            this.textEditDailyStart.Name = "textEditDailyStart";
            this.textEditDailyStart.Properties.ReadOnly = true;
            this.textEditDailyStart.StyleController = this.layoutControl;
            this.textEditDailyStart.TabStop = false;
            // 
            // textEditHourlyEnd
            // 
            resources.ApplyResources(this.textEditHourlyEnd, "textEditHourlyEnd");
            this.textEditHourlyEnd.Name = "textEditHourlyEnd";
            this.textEditHourlyEnd.Properties.ReadOnly = true;
            this.textEditHourlyEnd.StyleController = this.layoutControl;
            this.textEditHourlyEnd.TabStop = false;
            // 
            // textEditHourlyStart
            // 
            resources.ApplyResources(this.textEditHourlyStart, "textEditHourlyStart");
            this.textEditHourlyStart.Name = "textEditHourlyStart";
            this.textEditHourlyStart.Properties.ReadOnly = true;
            this.textEditHourlyStart.StyleController = this.layoutControl;
            this.textEditHourlyStart.TabStop = false;
            // 
            // checkEditOverwrite
            // 
            resources.ApplyResources(this.checkEditOverwrite, "checkEditOverwrite");
            this.checkEditOverwrite.Name = "checkEditOverwrite";
            this.checkEditOverwrite.Properties.Caption = resources.GetString("checkEditOverwrite.Properties.Caption");
            this.checkEditOverwrite.StyleController = this.layoutControl;
            // 
            // textEditDetailedStart
            // 
            resources.ApplyResources(this.textEditDetailedStart, "textEditDetailedStart");
            this.textEditDetailedStart.Name = "textEditDetailedStart";
            this.textEditDetailedStart.Properties.ReadOnly = true;
            this.textEditDetailedStart.StyleController = this.layoutControl;
            this.textEditDetailedStart.TabStop = false;
            // 
            // checkEditDeleteData
            // 
            resources.ApplyResources(this.checkEditDeleteData, "checkEditDeleteData");
            this.checkEditDeleteData.Name = "checkEditDeleteData";
            this.checkEditDeleteData.Properties.Caption = resources.GetString("checkEditDeleteData.Properties.Caption");
            this.checkEditDeleteData.StyleController = this.layoutControl;
            // 
            // textEditDetailedEnd
            // 
            resources.ApplyResources(this.textEditDetailedEnd, "textEditDetailedEnd");
            this.textEditDetailedEnd.Name = "textEditDetailedEnd";
            this.textEditDetailedEnd.Properties.ReadOnly = true;
            this.textEditDetailedEnd.StyleController = this.layoutControl;
            this.textEditDetailedEnd.TabStop = false;
            // 
            // layoutControlGroupRoot
            // 
            resources.ApplyResources(this.layoutControlGroupRoot, "layoutControlGroupRoot");
            this.layoutControlGroupRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupRoot.GroupBordersVisible = false;
            this.layoutControlGroupRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupInterval,
            this.layoutControlGroupLoggerData,
            this.layoutControlGroupTargetDirectory,
            this.layoutControlItemOK,
            this.layoutControlItemCancel,
            this.emptySpaceItem1,
            this.layoutControlGroupDownload});
            this.layoutControlGroupRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupRoot.Name = "layoutControlGroupRoot";
            this.layoutControlGroupRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroupRoot.Size = new System.Drawing.Size(570, 351);
            this.layoutControlGroupRoot.TextVisible = false;
            // 
            // layoutControlGroupInterval
            // 
            resources.ApplyResources(this.layoutControlGroupInterval, "layoutControlGroupInterval");
            this.layoutControlGroupInterval.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemDetailedStart,
            this.layoutControlItemDetailedEnd,
            this.layoutControlItemHourlyStart,
            this.layoutControlItemHourlyEnd,
            this.layoutControlItemDailyStart,
            this.layoutControlItemDailyEnd});
            this.layoutControlGroupInterval.Location = new System.Drawing.Point(0, 48);
            this.layoutControlGroupInterval.Name = "layoutControlGroupInterval";
            this.layoutControlGroupInterval.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroupInterval.Size = new System.Drawing.Size(560, 107);
            // 
            // layoutControlItemDetailedStart
            // 
            this.layoutControlItemDetailedStart.Control = this.textEditDetailedStart;
            resources.ApplyResources(this.layoutControlItemDetailedStart, "layoutControlItemDetailedStart");
            this.layoutControlItemDetailedStart.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemDetailedStart.Name = "layoutControlItemDetailedStart";
            this.layoutControlItemDetailedStart.Size = new System.Drawing.Size(305, 24);
            this.layoutControlItemDetailedStart.TextSize = new System.Drawing.Size(77, 13);
            // 
            // layoutControlItemDetailedEnd
            // 
            this.layoutControlItemDetailedEnd.Control = this.textEditDetailedEnd;
            resources.ApplyResources(this.layoutControlItemDetailedEnd, "layoutControlItemDetailedEnd");
            this.layoutControlItemDetailedEnd.Location = new System.Drawing.Point(305, 0);
            this.layoutControlItemDetailedEnd.Name = "layoutControlItemDetailedEnd";
            this.layoutControlItemDetailedEnd.Size = new System.Drawing.Size(239, 24);
            this.layoutControlItemDetailedEnd.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 0, 0, 0);
            this.layoutControlItemDetailedEnd.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemDetailedEnd.TextSize = new System.Drawing.Size(4, 13);
            this.layoutControlItemDetailedEnd.TextToControlDistance = 5;
            // 
            // layoutControlItemHourlyStart
            // 
            this.layoutControlItemHourlyStart.Control = this.textEditHourlyStart;
            resources.ApplyResources(this.layoutControlItemHourlyStart, "layoutControlItemHourlyStart");
            this.layoutControlItemHourlyStart.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemHourlyStart.Name = "layoutControlItemHourlyStart";
            this.layoutControlItemHourlyStart.Size = new System.Drawing.Size(305, 24);
            this.layoutControlItemHourlyStart.TextSize = new System.Drawing.Size(77, 13);
            // 
            // layoutControlItemHourlyEnd
            // 
            this.layoutControlItemHourlyEnd.Control = this.textEditHourlyEnd;
            resources.ApplyResources(this.layoutControlItemHourlyEnd, "layoutControlItemHourlyEnd");
            this.layoutControlItemHourlyEnd.Location = new System.Drawing.Point(305, 24);
            this.layoutControlItemHourlyEnd.Name = "layoutControlItemHourlyEnd";
            this.layoutControlItemHourlyEnd.Size = new System.Drawing.Size(239, 24);
            this.layoutControlItemHourlyEnd.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 0, 0, 0);
            this.layoutControlItemHourlyEnd.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemHourlyEnd.TextSize = new System.Drawing.Size(4, 13);
            this.layoutControlItemHourlyEnd.TextToControlDistance = 5;
            // 
            // layoutControlItemDailyStart
            // 
            this.layoutControlItemDailyStart.Control = this.textEditDailyStart;
            resources.ApplyResources(this.layoutControlItemDailyStart, "layoutControlItemDailyStart");
            this.layoutControlItemDailyStart.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItemDailyStart.Name = "layoutControlItemDailyStart";
            this.layoutControlItemDailyStart.Size = new System.Drawing.Size(305, 24);
            this.layoutControlItemDailyStart.TextSize = new System.Drawing.Size(77, 13);
            // 
            // layoutControlItemDailyEnd
            // 
            this.layoutControlItemDailyEnd.Control = this.textEditDailyEnd;
            resources.ApplyResources(this.layoutControlItemDailyEnd, "layoutControlItemDailyEnd");
            this.layoutControlItemDailyEnd.Location = new System.Drawing.Point(305, 48);
            this.layoutControlItemDailyEnd.Name = "layoutControlItemDailyEnd";
            this.layoutControlItemDailyEnd.Size = new System.Drawing.Size(239, 24);
            this.layoutControlItemDailyEnd.Spacing = new DevExpress.XtraLayout.Utils.Padding(4, 0, 0, 0);
            this.layoutControlItemDailyEnd.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemDailyEnd.TextSize = new System.Drawing.Size(4, 13);
            this.layoutControlItemDailyEnd.TextToControlDistance = 5;
            // 
            // layoutControlGroupLoggerData
            // 
            resources.ApplyResources(this.layoutControlGroupLoggerData, "layoutControlGroupLoggerData");
            this.layoutControlGroupLoggerData.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemDeleteData});
            this.layoutControlGroupLoggerData.Location = new System.Drawing.Point(0, 155);
            this.layoutControlGroupLoggerData.Name = "layoutControlGroupLoggerData";
            this.layoutControlGroupLoggerData.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroupLoggerData.Size = new System.Drawing.Size(560, 58);
            // 
            // layoutControlItemDeleteData
            // 
            this.layoutControlItemDeleteData.Control = this.checkEditDeleteData;
            resources.ApplyResources(this.layoutControlItemDeleteData, "layoutControlItemDeleteData");
            this.layoutControlItemDeleteData.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemDeleteData.Name = "layoutControlItemDeleteData";
            this.layoutControlItemDeleteData.Size = new System.Drawing.Size(544, 23);
            this.layoutControlItemDeleteData.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDeleteData.TextToControlDistance = 0;
            this.layoutControlItemDeleteData.TextVisible = false;
            // 
            // layoutControlGroupTargetDirectory
            // 
            resources.ApplyResources(this.layoutControlGroupTargetDirectory, "layoutControlGroupTargetDirectory");
            this.layoutControlGroupTargetDirectory.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemArea,
            this.layoutControlItemSite,
            this.layoutControlItemLogger,
            this.layoutControlItemOverwriteDirectory});
            this.layoutControlGroupTargetDirectory.Location = new System.Drawing.Point(0, 213);
            this.layoutControlGroupTargetDirectory.Name = "layoutControlGroupTargetDirectory";
            this.layoutControlGroupTargetDirectory.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroupTargetDirectory.Size = new System.Drawing.Size(560, 98);
            // 
            // layoutControlItemArea
            // 
            this.layoutControlItemArea.Control = this.textEditArea;
            resources.ApplyResources(this.layoutControlItemArea, "layoutControlItemArea");
            this.layoutControlItemArea.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemArea.Name = "layoutControlItemArea";
            this.layoutControlItemArea.Size = new System.Drawing.Size(181, 40);
            this.layoutControlItemArea.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemArea.TextSize = new System.Drawing.Size(77, 13);
            // 
            // layoutControlItemSite
            // 
            this.layoutControlItemSite.Control = this.textEditSite;
            resources.ApplyResources(this.layoutControlItemSite, "layoutControlItemSite");
            this.layoutControlItemSite.Location = new System.Drawing.Point(181, 0);
            this.layoutControlItemSite.Name = "layoutControlItemSite";
            this.layoutControlItemSite.Size = new System.Drawing.Size(182, 40);
            this.layoutControlItemSite.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemSite.TextSize = new System.Drawing.Size(77, 13);
            // 
            // layoutControlItemLogger
            // 
            this.layoutControlItemLogger.Control = this.textEditLogger;
            resources.ApplyResources(this.layoutControlItemLogger, "layoutControlItemLogger");
            this.layoutControlItemLogger.Location = new System.Drawing.Point(363, 0);
            this.layoutControlItemLogger.Name = "layoutControlItemLogger";
            this.layoutControlItemLogger.Size = new System.Drawing.Size(181, 40);
            this.layoutControlItemLogger.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemLogger.TextSize = new System.Drawing.Size(77, 13);
            // 
            // layoutControlItemOverwriteDirectory
            // 
            this.layoutControlItemOverwriteDirectory.Control = this.checkEditOverwrite;
            resources.ApplyResources(this.layoutControlItemOverwriteDirectory, "layoutControlItemOverwriteDirectory");
            this.layoutControlItemOverwriteDirectory.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItemOverwriteDirectory.Name = "layoutControlItemOverwriteDirectory";
            this.layoutControlItemOverwriteDirectory.Size = new System.Drawing.Size(544, 23);
            this.layoutControlItemOverwriteDirectory.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemOverwriteDirectory.TextToControlDistance = 0;
            this.layoutControlItemOverwriteDirectory.TextVisible = false;
            // 
            // layoutControlItemOK
            // 
            this.layoutControlItemOK.Control = this.simpleButtonOK;
            resources.ApplyResources(this.layoutControlItemOK, "layoutControlItemOK");
            this.layoutControlItemOK.Location = new System.Drawing.Point(352, 311);
            this.layoutControlItemOK.MaxSize = new System.Drawing.Size(0, 30);
            this.layoutControlItemOK.MinSize = new System.Drawing.Size(99, 30);
            this.layoutControlItemOK.Name = "layoutControlItemOK";
            this.layoutControlItemOK.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 2);
            this.layoutControlItemOK.Size = new System.Drawing.Size(106, 30);
            this.layoutControlItemOK.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemOK.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemOK.TextToControlDistance = 0;
            this.layoutControlItemOK.TextVisible = false;
            // 
            // layoutControlItemCancel
            // 
            this.layoutControlItemCancel.Control = this.simpleButtonCancel;
            resources.ApplyResources(this.layoutControlItemCancel, "layoutControlItemCancel");
            this.layoutControlItemCancel.Location = new System.Drawing.Point(458, 311);
            this.layoutControlItemCancel.MaxSize = new System.Drawing.Size(0, 30);
            this.layoutControlItemCancel.MinSize = new System.Drawing.Size(99, 30);
            this.layoutControlItemCancel.Name = "layoutControlItemCancel";
            this.layoutControlItemCancel.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 2);
            this.layoutControlItemCancel.Size = new System.Drawing.Size(102, 30);
            this.layoutControlItemCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCancel.TextToControlDistance = 0;
            this.layoutControlItemCancel.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 311);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(352, 30);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupDownload
            // 
            resources.ApplyResources(this.layoutControlGroupDownload, "layoutControlGroupDownload");
            this.layoutControlGroupDownload.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemDownload});
            this.layoutControlGroupDownload.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupDownload.Name = "layoutControlGroupDownload";
            this.layoutControlGroupDownload.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroupDownload.Size = new System.Drawing.Size(560, 48);
            this.layoutControlGroupDownload.TextVisible = false;
            // 
            // layoutControlItemDownload
            // 
            this.layoutControlItemDownload.Control = this.radioGroupDownload;
            resources.ApplyResources(this.layoutControlItemDownload, "layoutControlItemDownload");
            this.layoutControlItemDownload.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemDownload.Name = "layoutControlItemDownload";
            this.layoutControlItemDownload.Size = new System.Drawing.Size(544, 32);
            this.layoutControlItemDownload.TextSize = new System.Drawing.Size(77, 13);
            // 
            // DialogDownloadOptions
            // 
            this.AcceptButton = this.simpleButtonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogDownloadOptions";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupDownload.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLogger.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditArea.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDailyEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDailyStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHourlyEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHourlyStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOverwrite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDetailedStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDeleteData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDetailedEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDetailedStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDetailedEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHourlyStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHourlyEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDailyStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDailyEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupLoggerData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDeleteData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTargetDirectory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLogger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOverwriteDirectory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDownload)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDownload)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRoot;
        private DevExpress.XtraEditors.TextEdit textEditDailyEnd;
        private DevExpress.XtraEditors.TextEdit textEditDailyStart;
        private DevExpress.XtraEditors.TextEdit textEditHourlyEnd;
        private DevExpress.XtraEditors.TextEdit textEditHourlyStart;
        private DevExpress.XtraEditors.TextEdit textEditDetailedEnd;
        private DevExpress.XtraEditors.TextEdit textEditDetailedStart;
        private DevExpress.XtraEditors.CheckEdit checkEditDeleteData;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupInterval;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDetailedStart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDetailedEnd;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHourlyStart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHourlyEnd;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDailyStart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDailyEnd;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDeleteData;
        private DevExpress.XtraEditors.TextEdit textEditLogger;
        private DevExpress.XtraEditors.TextEdit textEditSite;
        private DevExpress.XtraEditors.TextEdit textEditArea;
        private DevExpress.XtraEditors.CheckEdit checkEditOverwrite;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupLoggerData;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupTargetDirectory;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemArea;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSite;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLogger;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOverwriteDirectory;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOK;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCancel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.RadioGroup radioGroupDownload;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDownload;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupDownload;
    }
}
