namespace BriteNo.Frames
{
    partial class FrameStoredLogger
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameStoredLogger));
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.buttonEditMeanInterval = new DevExpress.XtraEditors.ButtonEdit();
            this.checkEditAutoDownload = new DevExpress.XtraEditors.CheckEdit();
            this.buttonEditCurves = new DevExpress.XtraEditors.ButtonEdit();
            this.simpleButtonSelectLogger = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditIntervalUnits = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEditInterval = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButtonSelectAddress = new DevExpress.XtraEditors.SimpleButton();
            this.dateEditEnd = new DevExpress.XtraEditors.DateEdit();
            this.dateEditStart = new DevExpress.XtraEditors.DateEdit();
            this.buttonEditDownloadDestination = new DevExpress.XtraEditors.ButtonEdit();
            this.textEditDownloadPassword = new DevExpress.XtraEditors.TextEdit();
            this.checkEditUseDownloadPassword = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditDeleteAfterDownload = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditDownloadDetailed = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditDownloadActive = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditExportData = new DevExpress.XtraEditors.CheckEdit();
            this.buttonEditCommunicationInterface = new DevExpress.XtraEditors.ButtonEdit();
            this.textEditDescription = new DevExpress.XtraEditors.TextEdit();
            this.textEditLogger = new DevExpress.XtraEditors.TextEdit();
            this.textEditSite = new DevExpress.XtraEditors.TextEdit();
            this.textEditArea = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroupRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupLogger = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDescription = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupAutoDownload = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemMeanInterval = new DevExpress.XtraLayout.LayoutControlItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.printingSystem = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.printableComponentLink = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            this.textEditNextRun = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItemNextRun = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditMeanInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAutoDownload.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditCurves.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditIntervalUnits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStart.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditDownloadDestination.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDownloadPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseDownloadPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDeleteAfterDownload.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDownloadDetailed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDownloadActive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExportData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditCommunicationInterface.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLogger.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditArea.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupLogger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAutoDownload)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMeanInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNextRun.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNextRun)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.textEditNextRun);
            this.layoutControl.Controls.Add(this.buttonEditMeanInterval);
            this.layoutControl.Controls.Add(this.checkEditAutoDownload);
            this.layoutControl.Controls.Add(this.buttonEditCurves);
            this.layoutControl.Controls.Add(this.simpleButtonSelectLogger);
            this.layoutControl.Controls.Add(this.comboBoxEditIntervalUnits);
            this.layoutControl.Controls.Add(this.spinEditInterval);
            this.layoutControl.Controls.Add(this.simpleButtonSelectAddress);
            this.layoutControl.Controls.Add(this.dateEditEnd);
            this.layoutControl.Controls.Add(this.dateEditStart);
            this.layoutControl.Controls.Add(this.buttonEditDownloadDestination);
            this.layoutControl.Controls.Add(this.textEditDownloadPassword);
            this.layoutControl.Controls.Add(this.checkEditUseDownloadPassword);
            this.layoutControl.Controls.Add(this.checkEditDeleteAfterDownload);
            this.layoutControl.Controls.Add(this.checkEditDownloadDetailed);
            this.layoutControl.Controls.Add(this.checkEditDownloadActive);
            this.layoutControl.Controls.Add(this.checkEditExportData);
            this.layoutControl.Controls.Add(this.buttonEditCommunicationInterface);
            this.layoutControl.Controls.Add(this.textEditDescription);
            this.layoutControl.Controls.Add(this.textEditLogger);
            this.layoutControl.Controls.Add(this.textEditSite);
            this.layoutControl.Controls.Add(this.textEditArea);
            resources.ApplyResources(this.layoutControl, "layoutControl");
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1302, 281, 547, 465);
            this.layoutControl.Root = this.layoutControlGroupRoot;
            // 
            // buttonEditMeanInterval
            // 
            resources.ApplyResources(this.buttonEditMeanInterval, "buttonEditMeanInterval");
            this.buttonEditMeanInterval.Name = "buttonEditMeanInterval";
            this.buttonEditMeanInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditMeanInterval.Properties.ReadOnly = true;
            this.buttonEditMeanInterval.StyleController = this.layoutControl;
            this.buttonEditMeanInterval.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditMeanInterval_ButtonClick);
            // 
            // checkEditAutoDownload
            // 
            resources.ApplyResources(this.checkEditAutoDownload, "checkEditAutoDownload");
            this.checkEditAutoDownload.Name = "checkEditAutoDownload";
            this.checkEditAutoDownload.Properties.Caption = resources.GetString("checkEditAutoDownload.Properties.Caption");
            this.checkEditAutoDownload.StyleController = this.layoutControl;
            this.checkEditAutoDownload.CheckedChanged += new System.EventHandler(this.checkEditAutoDownload_CheckedChanged);
            // 
            // buttonEditCurves
            // 
            resources.ApplyResources(this.buttonEditCurves, "buttonEditCurves");
            this.buttonEditCurves.Name = "buttonEditCurves";
            this.buttonEditCurves.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditCurves.Properties.ReadOnly = true;
            this.buttonEditCurves.StyleController = this.layoutControl;
            this.buttonEditCurves.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditCurves_ButtonClick);
            // 
            // simpleButtonSelectLogger
            // 
            resources.ApplyResources(this.simpleButtonSelectLogger, "simpleButtonSelectLogger");
            this.simpleButtonSelectLogger.Name = "simpleButtonSelectLogger";
            this.simpleButtonSelectLogger.StyleController = this.layoutControl;
            this.simpleButtonSelectLogger.Click += new System.EventHandler(this.simpleButtonSelectLogger_Click);
            // 
            // comboBoxEditIntervalUnits
            // 
            resources.ApplyResources(this.comboBoxEditIntervalUnits, "comboBoxEditIntervalUnits");
            this.comboBoxEditIntervalUnits.Name = "comboBoxEditIntervalUnits";
            this.comboBoxEditIntervalUnits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditIntervalUnits.Properties.Buttons"))))});
            this.comboBoxEditIntervalUnits.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditIntervalUnits.Properties.Items"),
            resources.GetString("comboBoxEditIntervalUnits.Properties.Items1"),
            resources.GetString("comboBoxEditIntervalUnits.Properties.Items2"),
            resources.GetString("comboBoxEditIntervalUnits.Properties.Items3"),
            resources.GetString("comboBoxEditIntervalUnits.Properties.Items4"),
            resources.GetString("comboBoxEditIntervalUnits.Properties.Items5")});
            this.comboBoxEditIntervalUnits.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditIntervalUnits.StyleController = this.layoutControl;
            this.comboBoxEditIntervalUnits.EditValueChanged += new System.EventHandler(this.TaskTimingChanged);
            // 
            // spinEditInterval
            // 
            resources.ApplyResources(this.spinEditInterval, "spinEditInterval");
            this.spinEditInterval.Name = "spinEditInterval";
            this.spinEditInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditInterval.Properties.IsFloatValue = false;
            this.spinEditInterval.Properties.Mask.EditMask = resources.GetString("spinEditInterval.Properties.Mask.EditMask");
            this.spinEditInterval.Properties.MaxValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.spinEditInterval.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditInterval.StyleController = this.layoutControl;
            this.spinEditInterval.EditValueChanged += new System.EventHandler(this.TaskTimingChanged);
            // 
            // simpleButtonSelectAddress
            // 
            resources.ApplyResources(this.simpleButtonSelectAddress, "simpleButtonSelectAddress");
            this.simpleButtonSelectAddress.Name = "simpleButtonSelectAddress";
            this.simpleButtonSelectAddress.StyleController = this.layoutControl;
            this.simpleButtonSelectAddress.Click += new System.EventHandler(this.simpleButtonSelectAddress_Click);
            // 
            // dateEditEnd
            // 
            resources.ApplyResources(this.dateEditEnd, "dateEditEnd");
            this.dateEditEnd.Name = "dateEditEnd";
            this.dateEditEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEditEnd.Properties.Buttons"))))});
            this.dateEditEnd.Properties.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.dateEditEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditEnd.Properties.EditFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.dateEditEnd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditEnd.Properties.Mask.EditMask = resources.GetString("dateEditEnd.Properties.Mask.EditMask");
            this.dateEditEnd.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dateEditEnd.Properties.Mask.MaskType")));
            this.dateEditEnd.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.True;
            this.dateEditEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditEnd.StyleController = this.layoutControl;
            this.dateEditEnd.EditValueChanged += new System.EventHandler(this.TaskTimingChanged);
            // 
            // dateEditStart
            // 
            resources.ApplyResources(this.dateEditStart, "dateEditStart");
            this.dateEditStart.Name = "dateEditStart";
            this.dateEditStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEditStart.Properties.Buttons"))))});
            this.dateEditStart.Properties.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.dateEditStart.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditStart.Properties.EditFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.dateEditStart.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEditStart.Properties.Mask.EditMask = resources.GetString("dateEditStart.Properties.Mask.EditMask");
            this.dateEditStart.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dateEditStart.Properties.Mask.MaskType")));
            this.dateEditStart.Properties.VistaEditTime = DevExpress.Utils.DefaultBoolean.True;
            this.dateEditStart.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditStart.StyleController = this.layoutControl;
            this.dateEditStart.EditValueChanged += new System.EventHandler(this.TaskTimingChanged);
            // 
            // buttonEditDownloadDestination
            // 
            resources.ApplyResources(this.buttonEditDownloadDestination, "buttonEditDownloadDestination");
            this.buttonEditDownloadDestination.Name = "buttonEditDownloadDestination";
            this.buttonEditDownloadDestination.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("buttonEditDownloadDestination.Properties.Appearance.BackColor")));
            this.buttonEditDownloadDestination.Properties.Appearance.Options.UseBackColor = true;
            this.buttonEditDownloadDestination.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditDownloadDestination.Properties.ReadOnly = true;
            this.buttonEditDownloadDestination.StyleController = this.layoutControl;
            this.buttonEditDownloadDestination.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditDownloadDestination_ButtonClick);
            // 
            // textEditDownloadPassword
            // 
            resources.ApplyResources(this.textEditDownloadPassword, "textEditDownloadPassword");
            this.textEditDownloadPassword.Name = "textEditDownloadPassword";
            this.textEditDownloadPassword.Properties.PasswordChar = '*';
            this.textEditDownloadPassword.StyleController = this.layoutControl;
            this.textEditDownloadPassword.EditValueChanged += new System.EventHandler(this.displayControlChanges);
            // 
            // checkEditUseDownloadPassword
            // 
            resources.ApplyResources(this.checkEditUseDownloadPassword, "checkEditUseDownloadPassword");
            this.checkEditUseDownloadPassword.Name = "checkEditUseDownloadPassword";
            this.checkEditUseDownloadPassword.Properties.Caption = resources.GetString("checkEditUseDownloadPassword.Properties.Caption");
            this.checkEditUseDownloadPassword.StyleController = this.layoutControl;
            this.checkEditUseDownloadPassword.CheckedChanged += new System.EventHandler(this.checkEditUseDownloadPassword_CheckedChanged);
            // 
            // checkEditDeleteAfterDownload
            // 
            resources.ApplyResources(this.checkEditDeleteAfterDownload, "checkEditDeleteAfterDownload");
            this.checkEditDeleteAfterDownload.Name = "checkEditDeleteAfterDownload";
            this.checkEditDeleteAfterDownload.Properties.Caption = resources.GetString("checkEditDeleteAfterDownload.Properties.Caption");
            this.checkEditDeleteAfterDownload.StyleController = this.layoutControl;
            this.checkEditDeleteAfterDownload.CheckedChanged += new System.EventHandler(this.displayControlChanges);
            // 
            // checkEditDownloadDetailed
            // 
            resources.ApplyResources(this.checkEditDownloadDetailed, "checkEditDownloadDetailed");
            this.checkEditDownloadDetailed.Name = "checkEditDownloadDetailed";
            this.checkEditDownloadDetailed.Properties.Caption = resources.GetString("checkEditDownloadDetailed.Properties.Caption");
            this.checkEditDownloadDetailed.StyleController = this.layoutControl;
            this.checkEditDownloadDetailed.CheckedChanged += new System.EventHandler(this.displayControlChanges);
            // 
            // checkEditDownloadActive
            // 
            resources.ApplyResources(this.checkEditDownloadActive, "checkEditDownloadActive");
            this.checkEditDownloadActive.Name = "checkEditDownloadActive";
            this.checkEditDownloadActive.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("checkEditDownloadActive.Properties.Appearance.BackColor")));
            this.checkEditDownloadActive.Properties.Appearance.Options.UseBackColor = true;
            this.checkEditDownloadActive.Properties.Caption = resources.GetString("checkEditDownloadActive.Properties.Caption");
            this.checkEditDownloadActive.StyleController = this.layoutControl;
            this.checkEditDownloadActive.CheckedChanged += new System.EventHandler(this.displayControlChanges);
            // 
            // checkEditExportData
            // 
            resources.ApplyResources(this.checkEditExportData, "checkEditExportData");
            this.checkEditExportData.Name = "checkEditExportData";
            this.checkEditExportData.Properties.Caption = resources.GetString("checkEditExportData.Properties.Caption");
            this.checkEditExportData.StyleController = this.layoutControl;
            this.checkEditExportData.CheckedChanged += new System.EventHandler(this.checkEditExportData_CheckedChanged);
            // 
            // buttonEditCommunicationInterface
            // 
            resources.ApplyResources(this.buttonEditCommunicationInterface, "buttonEditCommunicationInterface");
            this.buttonEditCommunicationInterface.Name = "buttonEditCommunicationInterface";
            this.buttonEditCommunicationInterface.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("buttonEditCommunicationInterface.Properties.Appearance.BackColor")));
            this.buttonEditCommunicationInterface.Properties.Appearance.Options.UseBackColor = true;
            this.buttonEditCommunicationInterface.StyleController = this.layoutControl;
            this.buttonEditCommunicationInterface.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditCommunicationInterface_ButtonClick);
            this.buttonEditCommunicationInterface.EditValueChanged += new System.EventHandler(this.displayControlChanges);
            // 
            // textEditDescription
            // 
            resources.ApplyResources(this.textEditDescription, "textEditDescription");
            this.textEditDescription.Name = "textEditDescription";
            this.textEditDescription.StyleController = this.layoutControl;
            this.textEditDescription.EditValueChanged += new System.EventHandler(this.displayControlChanges);
            this.textEditDescription.Leave += new System.EventHandler(this.textEditComment_Leave);
            // 
            // textEditLogger
            // 
            resources.ApplyResources(this.textEditLogger, "textEditLogger");
            this.textEditLogger.Name = "textEditLogger";
            this.textEditLogger.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEditLogger.StyleController = this.layoutControl;
            this.textEditLogger.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            // 
            // textEditSite
            // 
            resources.ApplyResources(this.textEditSite, "textEditSite");
            this.textEditSite.Name = "textEditSite";
            this.textEditSite.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEditSite.StyleController = this.layoutControl;
            this.textEditSite.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            // 
            // textEditArea
            // 
            resources.ApplyResources(this.textEditArea, "textEditArea");
            this.textEditArea.Name = "textEditArea";
            this.textEditArea.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEditArea.StyleController = this.layoutControl;
            this.textEditArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            // 
            // layoutControlGroupRoot
            // 
            resources.ApplyResources(this.layoutControlGroupRoot, "layoutControlGroupRoot");
            this.layoutControlGroupRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupRoot.GroupBordersVisible = false;
            this.layoutControlGroupRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupLogger,
            this.layoutControlGroupAutoDownload});
            this.layoutControlGroupRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupRoot.Name = "Root";
            this.layoutControlGroupRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroupRoot.Size = new System.Drawing.Size(753, 539);
            this.layoutControlGroupRoot.TextVisible = false;
            // 
            // layoutControlGroupLogger
            // 
            resources.ApplyResources(this.layoutControlGroupLogger, "layoutControlGroupLogger");
            this.layoutControlGroupLogger.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutControlGroupLogger.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlGroup1,
            this.layoutControlItem19,
            this.layoutControlItem4});
            this.layoutControlGroupLogger.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupLogger.Name = "layoutControlGroupLogger";
            this.layoutControlGroupLogger.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroupLogger.Size = new System.Drawing.Size(749, 172);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.buttonEditCommunicationInterface;
            resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(655, 24);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem17,
            this.layoutControlItemDescription});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(739, 96);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEditArea;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(655, 24);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEditSite;
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(655, 24);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEditLogger;
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(655, 24);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.simpleButtonSelectLogger;
            resources.ApplyResources(this.layoutControlItem17, "layoutControlItem17");
            this.layoutControlItem17.Location = new System.Drawing.Point(655, 0);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(84, 96);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextToControlDistance = 0;
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItemDescription
            // 
            this.layoutControlItemDescription.Control = this.textEditDescription;
            resources.ApplyResources(this.layoutControlItemDescription, "layoutControlItemDescription");
            this.layoutControlItemDescription.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItemDescription.Name = "layoutControlItemDescription";
            this.layoutControlItemDescription.Size = new System.Drawing.Size(655, 24);
            this.layoutControlItemDescription.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.simpleButtonSelectAddress;
            this.layoutControlItem19.ControlAlignment = System.Drawing.ContentAlignment.BottomLeft;
            resources.ApplyResources(this.layoutControlItem19, "layoutControlItem19");
            this.layoutControlItem19.Location = new System.Drawing.Point(655, 96);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 1, 1);
            this.layoutControlItem19.Size = new System.Drawing.Size(84, 47);
            this.layoutControlItem19.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextToControlDistance = 0;
            this.layoutControlItem19.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.checkEditAutoDownload;
            resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(655, 23);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlGroupAutoDownload
            // 
            resources.ApplyResources(this.layoutControlGroupAutoDownload, "layoutControlGroupAutoDownload");
            this.layoutControlGroupAutoDownload.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem11,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem10,
            this.layoutControlItem12,
            this.layoutControlItem18,
            this.layoutControlItemMeanInterval,
            this.layoutControlItemNextRun});
            this.layoutControlGroupAutoDownload.Location = new System.Drawing.Point(0, 172);
            this.layoutControlGroupAutoDownload.Name = "layoutControlGroupAutoDownload";
            this.layoutControlGroupAutoDownload.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroupAutoDownload.Size = new System.Drawing.Size(749, 363);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.checkEditDownloadActive;
            resources.ApplyResources(this.layoutControlItem6, "layoutControlItem6");
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(739, 23);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.checkEditDownloadDetailed;
            resources.ApplyResources(this.layoutControlItem7, "layoutControlItem7");
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(739, 23);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.checkEditDeleteAfterDownload;
            resources.ApplyResources(this.layoutControlItem8, "layoutControlItem8");
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 46);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(739, 23);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.checkEditUseDownloadPassword;
            resources.ApplyResources(this.layoutControlItem9, "layoutControlItem9");
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 69);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(191, 24);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextToControlDistance = 0;
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.textEditDownloadPassword;
            resources.ApplyResources(this.layoutControlItem11, "layoutControlItem11");
            this.layoutControlItem11.Location = new System.Drawing.Point(191, 69);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(548, 24);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextToControlDistance = 0;
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.dateEditStart;
            resources.ApplyResources(this.layoutControlItem13, "layoutControlItem13");
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 93);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(739, 24);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.dateEditEnd;
            resources.ApplyResources(this.layoutControlItem14, "layoutControlItem14");
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 117);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(739, 24);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.spinEditInterval;
            resources.ApplyResources(this.layoutControlItem15, "layoutControlItem15");
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 141);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(191, 24);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.comboBoxEditIntervalUnits;
            resources.ApplyResources(this.layoutControlItem16, "layoutControlItem16");
            this.layoutControlItem16.Location = new System.Drawing.Point(191, 141);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(548, 24);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextToControlDistance = 0;
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.checkEditExportData;
            resources.ApplyResources(this.layoutControlItem10, "layoutControlItem10");
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 189);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(739, 23);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextToControlDistance = 0;
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.buttonEditDownloadDestination;
            resources.ApplyResources(this.layoutControlItem12, "layoutControlItem12");
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 212);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            this.layoutControlItem12.Size = new System.Drawing.Size(739, 24);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.buttonEditCurves;
            resources.ApplyResources(this.layoutControlItem18, "layoutControlItem18");
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 236);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            this.layoutControlItem18.Size = new System.Drawing.Size(739, 24);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(90, 13);
            // 
            // layoutControlItemMeanInterval
            // 
            this.layoutControlItemMeanInterval.Control = this.buttonEditMeanInterval;
            resources.ApplyResources(this.layoutControlItemMeanInterval, "layoutControlItemMeanInterval");
            this.layoutControlItemMeanInterval.Location = new System.Drawing.Point(0, 260);
            this.layoutControlItemMeanInterval.Name = "layoutControlItemMeanInterval";
            this.layoutControlItemMeanInterval.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            this.layoutControlItemMeanInterval.Size = new System.Drawing.Size(739, 74);
            this.layoutControlItemMeanInterval.TextSize = new System.Drawing.Size(90, 13);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "txt";
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // printingSystem
            // 
            this.printingSystem.Links.AddRange(new object[] {
            this.printableComponentLink});
            // 
            // printableComponentLink
            // 
            this.printableComponentLink.Component = this.layoutControl;
            this.printableComponentLink.ImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printableComponentLink.ImageCollection.ImageStream")));
            this.printableComponentLink.Landscape = true;
            this.printableComponentLink.Owner = null;
            this.printableComponentLink.PrintingSystem = this.printingSystem;
            this.printableComponentLink.PrintingSystemBase = this.printingSystem;
            // 
            // textEditNextRun
            // 
            resources.ApplyResources(this.textEditNextRun, "textEditNextRun");
            this.textEditNextRun.Name = "textEditNextRun";
            this.textEditNextRun.StyleController = this.layoutControl;
            // 
            // layoutControlItemNextRun
            // 
            this.layoutControlItemNextRun.Control = this.textEditNextRun;
            resources.ApplyResources(this.layoutControlItemNextRun, "layoutControlItemNextRun");
            this.layoutControlItemNextRun.Location = new System.Drawing.Point(0, 165);
            this.layoutControlItemNextRun.Name = "layoutControlItemNextRun";
            this.layoutControlItemNextRun.Size = new System.Drawing.Size(739, 24);
            this.layoutControlItemNextRun.TextSize = new System.Drawing.Size(90, 13);
            // 
            // FrameStoredLogger
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "FrameStoredLogger";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditMeanInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAutoDownload.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditCurves.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditIntervalUnits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStart.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditDownloadDestination.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDownloadPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseDownloadPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDeleteAfterDownload.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDownloadDetailed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDownloadActive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExportData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditCommunicationInterface.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLogger.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditArea.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupLogger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAutoDownload)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMeanInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNextRun.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemNextRun)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRoot;
        private DevExpress.XtraEditors.TextEdit textEditDescription;
        private DevExpress.XtraEditors.TextEdit textEditLogger;
        private DevExpress.XtraEditors.TextEdit textEditSite;
        private DevExpress.XtraEditors.TextEdit textEditArea;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupLogger;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDescription;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.ButtonEdit buttonEditCommunicationInterface;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.CheckEdit checkEditDeleteAfterDownload;
        private DevExpress.XtraEditors.CheckEdit checkEditDownloadDetailed;
        private DevExpress.XtraEditors.CheckEdit checkEditDownloadActive;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.ButtonEdit buttonEditDownloadDestination;
        private DevExpress.XtraEditors.TextEdit textEditDownloadPassword;
        private DevExpress.XtraEditors.CheckEdit checkEditExportData;
        private DevExpress.XtraEditors.CheckEdit checkEditUseDownloadPassword;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupAutoDownload;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.DateEdit dateEditStart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditIntervalUnits;
        private DevExpress.XtraEditors.SpinEdit spinEditInterval;
        private DevExpress.XtraEditors.DateEdit dateEditEnd;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectLogger;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraPrinting.PrintingSystem printingSystem;
        private DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink;
        private DevExpress.XtraEditors.ButtonEdit buttonEditCurves;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectAddress;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.CheckEdit checkEditAutoDownload;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.ButtonEdit buttonEditMeanInterval;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMeanInterval;
        private DevExpress.XtraEditors.TextEdit textEditNextRun;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemNextRun;
    }
}
