namespace BriteNo
{
    partial class DialogImportData
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogImportData));
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEditTargetDirectory = new DevExpress.XtraEditors.TextEdit();
            this.textEditSourceDirectory = new DevExpress.XtraEditors.TextEdit();
            this.checkEditOverwriteExisting = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonSourceDirectory = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemSourceDirectory = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOverwriteExisting = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemTarget = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageVersion35 = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonPreviewModems = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlModems = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonPreviewUnits = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonImportUnits = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl35DataFiles = new DevExpress.XtraEditors.LabelControl();
            this.labelControlUnits = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonImportModems = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonImport35Data = new DevExpress.XtraEditors.SimpleButton();
            this.textEditTargetDirectory35 = new DevExpress.XtraEditors.TextEdit();
            this.checkEditOverwriteExisting35 = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit35DataDirectory = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemOverwriteExisting35 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup35DataFiles = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem35DataDirectory = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemTargetDirectory35 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemImport35Data = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem35DataFiles = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupUnits = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemUnitsButtons = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemUnits = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroupModems = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemModemsButtons = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemModems = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.xtraTabPageDirectory = new DevExpress.XtraTab.XtraTabPage();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTargetDirectory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSourceDirectory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOverwriteExisting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSourceDirectory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOverwriteExisting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.xtraTabPageVersion35.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTargetDirectory35.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOverwriteExisting35.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit35DataDirectory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOverwriteExisting35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup35DataFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35DataDirectory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTargetDirectory35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemImport35Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35DataFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUnitsButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupModems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemModemsButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemModems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            this.xtraTabPageDirectory.SuspendLayout();
            this.SuspendLayout();
            // 
            // simpleButtonOK
            // 
            resources.ApplyResources(this.simpleButtonOK, "simpleButtonOK");
            this.simpleButtonOK.MaximumSize = new System.Drawing.Size(90, 23);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEditTargetDirectory);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.textEditSourceDirectory);
            this.layoutControl1.Controls.Add(this.checkEditOverwriteExisting);
            this.layoutControl1.Controls.Add(this.simpleButtonSourceDirectory);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // textEditTargetDirectory
            // 
            resources.ApplyResources(this.textEditTargetDirectory, "textEditTargetDirectory");
            this.textEditTargetDirectory.Name = "textEditTargetDirectory";
            this.textEditTargetDirectory.Properties.ReadOnly = true;
            this.textEditTargetDirectory.StyleController = this.layoutControl1;
            // 
            // textEditSourceDirectory
            // 
            resources.ApplyResources(this.textEditSourceDirectory, "textEditSourceDirectory");
            this.textEditSourceDirectory.Name = "textEditSourceDirectory";
            this.textEditSourceDirectory.StyleController = this.layoutControl1;
            // 
            // checkEditOverwriteExisting
            // 
            resources.ApplyResources(this.checkEditOverwriteExisting, "checkEditOverwriteExisting");
            this.checkEditOverwriteExisting.Name = "checkEditOverwriteExisting";
            this.checkEditOverwriteExisting.Properties.Caption = resources.GetString("checkEditOverwriteExisting.Properties.Caption");
            this.checkEditOverwriteExisting.StyleController = this.layoutControl1;
            // 
            // simpleButtonSourceDirectory
            // 
            resources.ApplyResources(this.simpleButtonSourceDirectory, "simpleButtonSourceDirectory");
            this.simpleButtonSourceDirectory.Name = "simpleButtonSourceDirectory";
            this.simpleButtonSourceDirectory.StyleController = this.layoutControl1;
            this.simpleButtonSourceDirectory.Click += new System.EventHandler(this.simpleButtonSourceDirectory_Click);
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemSourceDirectory,
            this.layoutControlItemOverwriteExisting,
            this.layoutControlItem2,
            this.layoutControlItemTarget,
            this.emptySpaceItem1,
            this.layoutControlItem3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(601, 365);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemSourceDirectory
            // 
            this.layoutControlItemSourceDirectory.Control = this.textEditSourceDirectory;
            resources.ApplyResources(this.layoutControlItemSourceDirectory, "layoutControlItemSourceDirectory");
            this.layoutControlItemSourceDirectory.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemSourceDirectory.Name = "layoutControlItemSourceDirectory";
            this.layoutControlItemSourceDirectory.Size = new System.Drawing.Size(544, 24);
            this.layoutControlItemSourceDirectory.TextSize = new System.Drawing.Size(114, 13);
            // 
            // layoutControlItemOverwriteExisting
            // 
            this.layoutControlItemOverwriteExisting.Control = this.checkEditOverwriteExisting;
            resources.ApplyResources(this.layoutControlItemOverwriteExisting, "layoutControlItemOverwriteExisting");
            this.layoutControlItemOverwriteExisting.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItemOverwriteExisting.Name = "layoutControlItemOverwriteExisting";
            this.layoutControlItemOverwriteExisting.Size = new System.Drawing.Size(581, 23);
            this.layoutControlItemOverwriteExisting.TextSize = new System.Drawing.Size(114, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.simpleButtonSourceDirectory;
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Location = new System.Drawing.Point(544, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(37, 24);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(37, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(37, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItemTarget
            // 
            this.layoutControlItemTarget.Control = this.textEditTargetDirectory;
            resources.ApplyResources(this.layoutControlItemTarget, "layoutControlItemTarget");
            this.layoutControlItemTarget.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemTarget.Name = "layoutControlItemTarget";
            this.layoutControlItemTarget.Size = new System.Drawing.Size(544, 24);
            this.layoutControlItemTarget.TextSize = new System.Drawing.Size(114, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(544, 24);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(37, 24);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.simpleButtonOK;
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 71);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(581, 274);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(114, 13);
            // 
            // simpleButtonClose
            // 
            resources.ApplyResources(this.simpleButtonClose, "simpleButtonClose");
            this.simpleButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonClose.Name = "simpleButtonClose";
            // 
            // xtraTabControl
            // 
            resources.ApplyResources(this.xtraTabControl, "xtraTabControl");
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.xtraTabPageVersion35;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageVersion35,
            this.xtraTabPageDirectory});
            // 
            // xtraTabPageVersion35
            // 
            this.xtraTabPageVersion35.Controls.Add(this.layoutControl2);
            this.xtraTabPageVersion35.Name = "xtraTabPageVersion35";
            resources.ApplyResources(this.xtraTabPageVersion35, "xtraTabPageVersion35");
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.simpleButtonPreviewModems);
            this.layoutControl2.Controls.Add(this.labelControlModems);
            this.layoutControl2.Controls.Add(this.simpleButtonPreviewUnits);
            this.layoutControl2.Controls.Add(this.simpleButtonImportUnits);
            this.layoutControl2.Controls.Add(this.labelControl35DataFiles);
            this.layoutControl2.Controls.Add(this.labelControlUnits);
            this.layoutControl2.Controls.Add(this.simpleButtonImportModems);
            this.layoutControl2.Controls.Add(this.simpleButtonImport35Data);
            this.layoutControl2.Controls.Add(this.textEditTargetDirectory35);
            this.layoutControl2.Controls.Add(this.checkEditOverwriteExisting35);
            this.layoutControl2.Controls.Add(this.textEdit35DataDirectory);
            resources.ApplyResources(this.layoutControl2, "layoutControl2");
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.Root = this.layoutControlGroup2;
            // 
            // simpleButtonPreviewModems
            // 
            resources.ApplyResources(this.simpleButtonPreviewModems, "simpleButtonPreviewModems");
            this.simpleButtonPreviewModems.Name = "simpleButtonPreviewModems";
            this.simpleButtonPreviewModems.StyleController = this.layoutControl2;
            this.simpleButtonPreviewModems.Click += new System.EventHandler(this.simpleButtonPreviewModems_Click);
            // 
            // labelControlModems
            // 
            resources.ApplyResources(this.labelControlModems, "labelControlModems");
            this.labelControlModems.Name = "labelControlModems";
            this.labelControlModems.StyleController = this.layoutControl2;
            // 
            // simpleButtonPreviewUnits
            // 
            resources.ApplyResources(this.simpleButtonPreviewUnits, "simpleButtonPreviewUnits");
            this.simpleButtonPreviewUnits.Name = "simpleButtonPreviewUnits";
            this.simpleButtonPreviewUnits.StyleController = this.layoutControl2;
            this.simpleButtonPreviewUnits.Click += new System.EventHandler(this.simpleButtonPreviewUnits_Click);
            // 
            // simpleButtonImportUnits
            // 
            resources.ApplyResources(this.simpleButtonImportUnits, "simpleButtonImportUnits");
            this.simpleButtonImportUnits.Name = "simpleButtonImportUnits";
            this.simpleButtonImportUnits.StyleController = this.layoutControl2;
            this.simpleButtonImportUnits.Click += new System.EventHandler(this.simpleButtonImportUnits_Click);
            // 
            // labelControl35DataFiles
            // 
            resources.ApplyResources(this.labelControl35DataFiles, "labelControl35DataFiles");
            this.labelControl35DataFiles.Name = "labelControl35DataFiles";
            this.labelControl35DataFiles.StyleController = this.layoutControl2;
            // 
            // labelControlUnits
            // 
            resources.ApplyResources(this.labelControlUnits, "labelControlUnits");
            this.labelControlUnits.Name = "labelControlUnits";
            this.labelControlUnits.StyleController = this.layoutControl2;
            // 
            // simpleButtonImportModems
            // 
            resources.ApplyResources(this.simpleButtonImportModems, "simpleButtonImportModems");
            this.simpleButtonImportModems.Name = "simpleButtonImportModems";
            this.simpleButtonImportModems.StyleController = this.layoutControl2;
            this.simpleButtonImportModems.Click += new System.EventHandler(this.simpleButtonImportModems_Click);
            // 
            // simpleButtonImport35Data
            // 
            resources.ApplyResources(this.simpleButtonImport35Data, "simpleButtonImport35Data");
            this.simpleButtonImport35Data.Name = "simpleButtonImport35Data";
            this.simpleButtonImport35Data.StyleController = this.layoutControl2;
            this.simpleButtonImport35Data.Click += new System.EventHandler(this.simpleButtonImport35Data_Click);
            // 
            // textEditTargetDirectory35
            // 
            resources.ApplyResources(this.textEditTargetDirectory35, "textEditTargetDirectory35");
            this.textEditTargetDirectory35.Name = "textEditTargetDirectory35";
            this.textEditTargetDirectory35.Properties.ReadOnly = true;
            this.textEditTargetDirectory35.StyleController = this.layoutControl2;
            // 
            // checkEditOverwriteExisting35
            // 
            resources.ApplyResources(this.checkEditOverwriteExisting35, "checkEditOverwriteExisting35");
            this.checkEditOverwriteExisting35.Name = "checkEditOverwriteExisting35";
            this.checkEditOverwriteExisting35.Properties.Caption = resources.GetString("checkEditOverwriteExisting35.Properties.Caption");
            this.checkEditOverwriteExisting35.StyleController = this.layoutControl2;
            // 
            // textEdit35DataDirectory
            // 
            resources.ApplyResources(this.textEdit35DataDirectory, "textEdit35DataDirectory");
            this.textEdit35DataDirectory.Name = "textEdit35DataDirectory";
            this.textEdit35DataDirectory.Properties.ReadOnly = true;
            this.textEdit35DataDirectory.StyleController = this.layoutControl2;
            // 
            // layoutControlGroup2
            // 
            resources.ApplyResources(this.layoutControlGroup2, "layoutControlGroup2");
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemOverwriteExisting35,
            this.layoutControlGroup35DataFiles,
            this.layoutControlGroupUnits,
            this.layoutControlGroupModems});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Size = new System.Drawing.Size(601, 365);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItemOverwriteExisting35
            // 
            this.layoutControlItemOverwriteExisting35.Control = this.checkEditOverwriteExisting35;
            resources.ApplyResources(this.layoutControlItemOverwriteExisting35, "layoutControlItemOverwriteExisting35");
            this.layoutControlItemOverwriteExisting35.Location = new System.Drawing.Point(0, 321);
            this.layoutControlItemOverwriteExisting35.Name = "layoutControlItemOverwriteExisting35";
            this.layoutControlItemOverwriteExisting35.Size = new System.Drawing.Size(581, 24);
            this.layoutControlItemOverwriteExisting35.TextSize = new System.Drawing.Size(114, 13);
            // 
            // layoutControlGroup35DataFiles
            // 
            resources.ApplyResources(this.layoutControlGroup35DataFiles, "layoutControlGroup35DataFiles");
            this.layoutControlGroup35DataFiles.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem35DataDirectory,
            this.layoutControlItemTargetDirectory35,
            this.layoutControlItemImport35Data,
            this.emptySpaceItem4,
            this.layoutControlItem35DataFiles});
            this.layoutControlGroup35DataFiles.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup35DataFiles.Name = "layoutControlGroup35DataFiles";
            this.layoutControlGroup35DataFiles.Size = new System.Drawing.Size(581, 139);
            // 
            // layoutControlItem35DataDirectory
            // 
            this.layoutControlItem35DataDirectory.Control = this.textEdit35DataDirectory;
            resources.ApplyResources(this.layoutControlItem35DataDirectory, "layoutControlItem35DataDirectory");
            this.layoutControlItem35DataDirectory.Location = new System.Drawing.Point(0, 22);
            this.layoutControlItem35DataDirectory.Name = "layoutControlItem35DataDirectory";
            this.layoutControlItem35DataDirectory.Size = new System.Drawing.Size(557, 24);
            this.layoutControlItem35DataDirectory.TextSize = new System.Drawing.Size(114, 13);
            // 
            // layoutControlItemTargetDirectory35
            // 
            this.layoutControlItemTargetDirectory35.Control = this.textEditTargetDirectory35;
            resources.ApplyResources(this.layoutControlItemTargetDirectory35, "layoutControlItemTargetDirectory35");
            this.layoutControlItemTargetDirectory35.Location = new System.Drawing.Point(0, 46);
            this.layoutControlItemTargetDirectory35.Name = "layoutControlItemTargetDirectory35";
            this.layoutControlItemTargetDirectory35.Size = new System.Drawing.Size(557, 24);
            this.layoutControlItemTargetDirectory35.TextSize = new System.Drawing.Size(114, 13);
            // 
            // layoutControlItemImport35Data
            // 
            this.layoutControlItemImport35Data.Control = this.simpleButtonImport35Data;
            resources.ApplyResources(this.layoutControlItemImport35Data, "layoutControlItemImport35Data");
            this.layoutControlItemImport35Data.FillControlToClientArea = false;
            this.layoutControlItemImport35Data.Location = new System.Drawing.Point(0, 70);
            this.layoutControlItemImport35Data.Name = "layoutControlItemImport35Data";
            this.layoutControlItemImport35Data.Size = new System.Drawing.Size(236, 26);
            this.layoutControlItemImport35Data.TextSize = new System.Drawing.Size(114, 13);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem4, "emptySpaceItem4");
            this.emptySpaceItem4.Location = new System.Drawing.Point(236, 70);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(321, 26);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem35DataFiles
            // 
            this.layoutControlItem35DataFiles.Control = this.labelControl35DataFiles;
            resources.ApplyResources(this.layoutControlItem35DataFiles, "layoutControlItem35DataFiles");
            this.layoutControlItem35DataFiles.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem35DataFiles.Name = "layoutControlItem35DataFiles";
            this.layoutControlItem35DataFiles.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 7);
            this.layoutControlItem35DataFiles.Size = new System.Drawing.Size(557, 22);
            this.layoutControlItem35DataFiles.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem35DataFiles.TextToControlDistance = 0;
            this.layoutControlItem35DataFiles.TextVisible = false;
            // 
            // layoutControlGroupUnits
            // 
            resources.ApplyResources(this.layoutControlGroupUnits, "layoutControlGroupUnits");
            this.layoutControlGroupUnits.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemUnitsButtons,
            this.layoutControlItemUnits,
            this.layoutControlItem1,
            this.emptySpaceItem2});
            this.layoutControlGroupUnits.Location = new System.Drawing.Point(0, 139);
            this.layoutControlGroupUnits.Name = "layoutControlGroupUnits";
            this.layoutControlGroupUnits.Size = new System.Drawing.Size(581, 91);
            // 
            // layoutControlItemUnitsButtons
            // 
            this.layoutControlItemUnitsButtons.Control = this.simpleButtonImportUnits;
            resources.ApplyResources(this.layoutControlItemUnitsButtons, "layoutControlItemUnitsButtons");
            this.layoutControlItemUnitsButtons.Location = new System.Drawing.Point(0, 22);
            this.layoutControlItemUnitsButtons.Name = "layoutControlItemUnitsButtons";
            this.layoutControlItemUnitsButtons.Size = new System.Drawing.Size(236, 26);
            this.layoutControlItemUnitsButtons.TextSize = new System.Drawing.Size(114, 13);
            this.layoutControlItemUnitsButtons.TrimClientAreaToControl = false;
            // 
            // layoutControlItemUnits
            // 
            this.layoutControlItemUnits.Control = this.labelControlUnits;
            resources.ApplyResources(this.layoutControlItemUnits, "layoutControlItemUnits");
            this.layoutControlItemUnits.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemUnits.Name = "layoutControlItemUnits";
            this.layoutControlItemUnits.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 7);
            this.layoutControlItemUnits.Size = new System.Drawing.Size(557, 22);
            this.layoutControlItemUnits.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemUnits.TextToControlDistance = 0;
            this.layoutControlItemUnits.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButtonPreviewUnits;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(236, 22);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(117, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
            this.emptySpaceItem2.Location = new System.Drawing.Point(353, 22);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(204, 26);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroupModems
            // 
            resources.ApplyResources(this.layoutControlGroupModems, "layoutControlGroupModems");
            this.layoutControlGroupModems.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemModemsButtons,
            this.layoutControlItemModems,
            this.layoutControlItem10,
            this.emptySpaceItem3});
            this.layoutControlGroupModems.Location = new System.Drawing.Point(0, 230);
            this.layoutControlGroupModems.Name = "layoutControlGroupModems";
            this.layoutControlGroupModems.Size = new System.Drawing.Size(581, 91);
            // 
            // layoutControlItemModemsButtons
            // 
            this.layoutControlItemModemsButtons.Control = this.simpleButtonImportModems;
            resources.ApplyResources(this.layoutControlItemModemsButtons, "layoutControlItemModemsButtons");
            this.layoutControlItemModemsButtons.Location = new System.Drawing.Point(0, 22);
            this.layoutControlItemModemsButtons.Name = "layoutControlItemModemsButtons";
            this.layoutControlItemModemsButtons.Size = new System.Drawing.Size(236, 26);
            this.layoutControlItemModemsButtons.TextSize = new System.Drawing.Size(114, 13);
            // 
            // layoutControlItemModems
            // 
            this.layoutControlItemModems.Control = this.labelControlModems;
            resources.ApplyResources(this.layoutControlItemModems, "layoutControlItemModems");
            this.layoutControlItemModems.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemModems.Name = "layoutControlItemModems";
            this.layoutControlItemModems.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 7);
            this.layoutControlItemModems.Size = new System.Drawing.Size(557, 22);
            this.layoutControlItemModems.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemModems.TextToControlDistance = 0;
            this.layoutControlItemModems.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.simpleButtonPreviewModems;
            resources.ApplyResources(this.layoutControlItem10, "layoutControlItem10");
            this.layoutControlItem10.Location = new System.Drawing.Point(236, 22);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(118, 26);
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextToControlDistance = 0;
            this.layoutControlItem10.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem3, "emptySpaceItem3");
            this.emptySpaceItem3.Location = new System.Drawing.Point(354, 22);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(203, 26);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xtraTabPageDirectory
            // 
            this.xtraTabPageDirectory.Controls.Add(this.layoutControl1);
            this.xtraTabPageDirectory.Name = "xtraTabPageDirectory";
            resources.ApplyResources(this.xtraTabPageDirectory, "xtraTabPageDirectory");
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.ShowNewFolderButton = false;
            // 
            // DialogImportData
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonClose;
            this.Controls.Add(this.xtraTabControl);
            this.Controls.Add(this.simpleButtonClose);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogImportData";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.DialogImportData_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditTargetDirectory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSourceDirectory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOverwriteExisting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSourceDirectory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOverwriteExisting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.xtraTabPageVersion35.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditTargetDirectory35.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOverwriteExisting35.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit35DataDirectory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOverwriteExisting35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup35DataFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35DataDirectory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTargetDirectory35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemImport35Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35DataFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUnitsButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupModems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemModemsButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemModems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            this.xtraTabPageDirectory.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageDirectory;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageVersion35;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private DevExpress.XtraEditors.TextEdit textEditSourceDirectory;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSourceDirectory;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.CheckEdit checkEditOverwriteExisting;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSourceDirectory;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOverwriteExisting;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.TextEdit textEdit35DataDirectory;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35DataDirectory;
        private DevExpress.XtraEditors.CheckEdit checkEditOverwriteExisting35;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOverwriteExisting35;
        private DevExpress.XtraEditors.TextEdit textEditTargetDirectory;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTarget;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TextEdit textEditTargetDirectory35;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTargetDirectory35;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.LabelControl labelControl35DataFiles;
        private DevExpress.XtraEditors.SimpleButton simpleButtonImport35Data;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35DataFiles;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup35DataFiles;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemImport35Data;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.SimpleButton simpleButtonImportUnits;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupUnits;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUnitsButtons;
        private DevExpress.XtraEditors.SimpleButton simpleButtonImportModems;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupModems;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemModemsButtons;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPreviewUnits;
        private DevExpress.XtraEditors.LabelControl labelControlUnits;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUnits;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPreviewModems;
        private DevExpress.XtraEditors.LabelControl labelControlModems;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemModems;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
    }
}
