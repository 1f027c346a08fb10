namespace BriteNo
{
    partial class DialogPasswords
    {
        #region Auto Generated properties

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogPasswords));
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.textEditProgrammingConfirm = new DevExpress.XtraEditors.TextEdit();
            this.textEditProgrammingNew = new DevExpress.XtraEditors.TextEdit();
            this.textEditDownloadConfirm = new DevExpress.XtraEditors.TextEdit();
            this.textEditDownloadNew = new DevExpress.XtraEditors.TextEdit();
            this.labelControlDownload = new DevExpress.XtraEditors.LabelControl();
            this.textEditProgrammingOld = new DevExpress.XtraEditors.TextEdit();
            this.textEditDownloadOld = new DevExpress.XtraEditors.TextEdit();
            this.labelControlPlease = new DevExpress.XtraEditors.LabelControl();
            this.labelControlProgremming = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemPlease = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupDownload = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemDownload = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDownloadOld = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDownloadNew = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDownloadConfirm = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupProgramming = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemProgrammingNew = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemProgrammingConfirm = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemProgrammingOld = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditProgrammingConfirm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditProgrammingNew.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDownloadConfirm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDownloadNew.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditProgrammingOld.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDownloadOld.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPlease)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDownload)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDownload)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDownloadOld)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDownloadNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDownloadConfirm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupProgramming)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProgrammingNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProgrammingConfirm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProgrammingOld)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            resources.ApplyResources(this.layoutControl, "layoutControl");
            this.layoutControl.Controls.Add(this.simpleButtonOK);
            this.layoutControl.Controls.Add(this.textEditProgrammingConfirm);
            this.layoutControl.Controls.Add(this.textEditProgrammingNew);
            this.layoutControl.Controls.Add(this.textEditDownloadConfirm);
            this.layoutControl.Controls.Add(this.textEditDownloadNew);
            this.layoutControl.Controls.Add(this.labelControlDownload);
            this.layoutControl.Controls.Add(this.textEditProgrammingOld);
            this.layoutControl.Controls.Add(this.textEditDownloadOld);
            this.layoutControl.Controls.Add(this.labelControlPlease);
            this.layoutControl.Controls.Add(this.labelControlProgremming);
            this.layoutControl.Controls.Add(this.simpleButtonCancel);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(985, 204, 566, 682);
            this.layoutControl.Root = this.layoutControlGroup1;
            // 
            // simpleButtonOK
            // 
            resources.ApplyResources(this.simpleButtonOK, "simpleButtonOK");
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.StyleController = this.layoutControl;
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // textEditProgrammingConfirm
            // 
            resources.ApplyResources(this.textEditProgrammingConfirm, "textEditProgrammingConfirm");
            this.textEditProgrammingConfirm.Name = "textEditProgrammingConfirm";
            this.textEditProgrammingConfirm.Properties.PasswordChar = '*';
            this.textEditProgrammingConfirm.StyleController = this.layoutControl;
            // 
            // textEditProgrammingNew
            // 
            resources.ApplyResources(this.textEditProgrammingNew, "textEditProgrammingNew");
            this.textEditProgrammingNew.Name = "textEditProgrammingNew";
            this.textEditProgrammingNew.Properties.PasswordChar = '*';
            this.textEditProgrammingNew.StyleController = this.layoutControl;
            // 
            // textEditDownloadConfirm
            // 
            resources.ApplyResources(this.textEditDownloadConfirm, "textEditDownloadConfirm");
            this.textEditDownloadConfirm.Name = "textEditDownloadConfirm";
            this.textEditDownloadConfirm.Properties.PasswordChar = '*';
            this.textEditDownloadConfirm.StyleController = this.layoutControl;
            // 
            // textEditDownloadNew
            // 
            resources.ApplyResources(this.textEditDownloadNew, "textEditDownloadNew");
            this.textEditDownloadNew.Name = "textEditDownloadNew";
            this.textEditDownloadNew.Properties.PasswordChar = '*';
            this.textEditDownloadNew.StyleController = this.layoutControl;
            // 
            // labelControlDownload
            // 
            resources.ApplyResources(this.labelControlDownload, "labelControlDownload");
            this.labelControlDownload.Name = "labelControlDownload";
            this.labelControlDownload.StyleController = this.layoutControl;
            // 
            // textEditProgrammingOld
            // 
            resources.ApplyResources(this.textEditProgrammingOld, "textEditProgrammingOld");
            this.textEditProgrammingOld.Name = "textEditProgrammingOld";
            this.textEditProgrammingOld.Properties.PasswordChar = '*';
            this.textEditProgrammingOld.StyleController = this.layoutControl;
            // 
            // textEditDownloadOld
            // 
            resources.ApplyResources(this.textEditDownloadOld, "textEditDownloadOld");
            this.textEditDownloadOld.Name = "textEditDownloadOld";
            this.textEditDownloadOld.Properties.PasswordChar = '*';
            this.textEditDownloadOld.StyleController = this.layoutControl;
            // 
            // labelControlPlease
            // 
            resources.ApplyResources(this.labelControlPlease, "labelControlPlease");
            this.labelControlPlease.Name = "labelControlPlease";
            this.labelControlPlease.StyleController = this.layoutControl;
            // 
            // labelControlProgremming
            // 
            resources.ApplyResources(this.labelControlProgremming, "labelControlProgremming");
            this.labelControlProgremming.Name = "labelControlProgremming";
            this.labelControlProgremming.StyleController = this.layoutControl;
            // 
            // simpleButtonCancel
            // 
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.StyleController = this.layoutControl;
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemPlease,
            this.layoutControlGroup2,
            this.layoutControlItemOK,
            this.layoutControlItemCancel,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup1.Size = new System.Drawing.Size(393, 158);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemPlease
            // 
            resources.ApplyResources(this.layoutControlItemPlease, "layoutControlItemPlease");
            this.layoutControlItemPlease.Control = this.labelControlPlease;
            this.layoutControlItemPlease.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemPlease.Name = "layoutControlItemPlease";
            this.layoutControlItemPlease.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 10);
            this.layoutControlItemPlease.Size = new System.Drawing.Size(383, 28);
            this.layoutControlItemPlease.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemPlease.TextToControlDistance = 0;
            this.layoutControlItemPlease.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            resources.ApplyResources(this.layoutControlGroup2, "layoutControlGroup2");
            this.layoutControlGroup2.AllowCustomizeChildren = false;
            this.layoutControlGroup2.AllowDrawBackground = false;
            this.layoutControlGroup2.AllowHide = false;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupDownload,
            this.layoutControlGroupProgramming});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 28);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(383, 89);
            this.layoutControlGroup2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlGroupDownload
            // 
            resources.ApplyResources(this.layoutControlGroupDownload, "layoutControlGroupDownload");
            this.layoutControlGroupDownload.GroupBordersVisible = false;
            this.layoutControlGroupDownload.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemDownload,
            this.layoutControlItemDownloadOld,
            this.layoutControlItemDownloadNew,
            this.layoutControlItemDownloadConfirm});
            this.layoutControlGroupDownload.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupDownload.Name = "layoutControlGroupDownload";
            this.layoutControlGroupDownload.OptionsCustomization.AllowDrag = DevExpress.XtraLayout.ItemDragDropMode.True;
            this.layoutControlGroupDownload.OptionsCustomization.AllowDrop = DevExpress.XtraLayout.ItemDragDropMode.True;
            this.layoutControlGroupDownload.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupDownload.Size = new System.Drawing.Size(228, 89);
            this.layoutControlGroupDownload.Spacing = new DevExpress.XtraLayout.Utils.Padding(0);
            this.layoutControlGroupDownload.TextVisible = false;
            // 
            // layoutControlItemDownload
            // 
            resources.ApplyResources(this.layoutControlItemDownload, "layoutControlItemDownload");
            this.layoutControlItemDownload.Control = this.labelControlDownload;
            this.layoutControlItemDownload.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemDownload.MinSize = new System.Drawing.Size(164, 17);
            this.layoutControlItemDownload.Name = "layoutControlItemDownload";
            this.layoutControlItemDownload.Size = new System.Drawing.Size(228, 17);
            this.layoutControlItemDownload.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemDownload.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItemDownloadOld
            // 
            resources.ApplyResources(this.layoutControlItemDownloadOld, "layoutControlItemDownloadOld");
            this.layoutControlItemDownloadOld.Control = this.textEditDownloadOld;
            this.layoutControlItemDownloadOld.Location = new System.Drawing.Point(0, 17);
            this.layoutControlItemDownloadOld.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItemDownloadOld.MinSize = new System.Drawing.Size(228, 24);
            this.layoutControlItemDownloadOld.Name = "layoutControlItemDownloadOld";
            this.layoutControlItemDownloadOld.Size = new System.Drawing.Size(228, 24);
            this.layoutControlItemDownloadOld.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemDownloadOld.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItemDownloadNew
            // 
            resources.ApplyResources(this.layoutControlItemDownloadNew, "layoutControlItemDownloadNew");
            this.layoutControlItemDownloadNew.Control = this.textEditDownloadNew;
            this.layoutControlItemDownloadNew.Location = new System.Drawing.Point(0, 41);
            this.layoutControlItemDownloadNew.Name = "layoutControlItemDownloadNew";
            this.layoutControlItemDownloadNew.Size = new System.Drawing.Size(228, 24);
            this.layoutControlItemDownloadNew.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlItemDownloadConfirm
            // 
            resources.ApplyResources(this.layoutControlItemDownloadConfirm, "layoutControlItemDownloadConfirm");
            this.layoutControlItemDownloadConfirm.Control = this.textEditDownloadConfirm;
            this.layoutControlItemDownloadConfirm.Location = new System.Drawing.Point(0, 65);
            this.layoutControlItemDownloadConfirm.Name = "layoutControlItemDownloadConfirm";
            this.layoutControlItemDownloadConfirm.Size = new System.Drawing.Size(228, 24);
            this.layoutControlItemDownloadConfirm.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutControlGroupProgramming
            // 
            resources.ApplyResources(this.layoutControlGroupProgramming, "layoutControlGroupProgramming");
            this.layoutControlGroupProgramming.GroupBordersVisible = false;
            this.layoutControlGroupProgramming.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemProgrammingNew,
            this.layoutControlItemProgrammingConfirm,
            this.layoutControlItem4,
            this.layoutControlItemProgrammingOld});
            this.layoutControlGroupProgramming.Location = new System.Drawing.Point(228, 0);
            this.layoutControlGroupProgramming.Name = "layoutControlGroupProgramming";
            this.layoutControlGroupProgramming.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupProgramming.Size = new System.Drawing.Size(155, 89);
            this.layoutControlGroupProgramming.Spacing = new DevExpress.XtraLayout.Utils.Padding(0);
            this.layoutControlGroupProgramming.TextVisible = false;
            // 
            // layoutControlItemProgrammingNew
            // 
            resources.ApplyResources(this.layoutControlItemProgrammingNew, "layoutControlItemProgrammingNew");
            this.layoutControlItemProgrammingNew.Control = this.textEditProgrammingNew;
            this.layoutControlItemProgrammingNew.Location = new System.Drawing.Point(0, 41);
            this.layoutControlItemProgrammingNew.Name = "layoutControlItemProgrammingNew";
            this.layoutControlItemProgrammingNew.Size = new System.Drawing.Size(155, 24);
            this.layoutControlItemProgrammingNew.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemProgrammingNew.TextToControlDistance = 0;
            this.layoutControlItemProgrammingNew.TextVisible = false;
            // 
            // layoutControlItemProgrammingConfirm
            // 
            resources.ApplyResources(this.layoutControlItemProgrammingConfirm, "layoutControlItemProgrammingConfirm");
            this.layoutControlItemProgrammingConfirm.Control = this.textEditProgrammingConfirm;
            this.layoutControlItemProgrammingConfirm.Location = new System.Drawing.Point(0, 65);
            this.layoutControlItemProgrammingConfirm.Name = "layoutControlItemProgrammingConfirm";
            this.layoutControlItemProgrammingConfirm.Size = new System.Drawing.Size(155, 24);
            this.layoutControlItemProgrammingConfirm.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemProgrammingConfirm.TextToControlDistance = 0;
            this.layoutControlItemProgrammingConfirm.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            this.layoutControlItem4.Control = this.labelControlProgremming;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(67, 17);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 2, 2);
            this.layoutControlItem4.Size = new System.Drawing.Size(155, 17);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItemProgrammingOld
            // 
            resources.ApplyResources(this.layoutControlItemProgrammingOld, "layoutControlItemProgrammingOld");
            this.layoutControlItemProgrammingOld.Control = this.textEditProgrammingOld;
            this.layoutControlItemProgrammingOld.Location = new System.Drawing.Point(0, 17);
            this.layoutControlItemProgrammingOld.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItemProgrammingOld.MinSize = new System.Drawing.Size(154, 24);
            this.layoutControlItemProgrammingOld.Name = "layoutControlItemProgrammingOld";
            this.layoutControlItemProgrammingOld.Size = new System.Drawing.Size(155, 24);
            this.layoutControlItemProgrammingOld.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemProgrammingOld.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemProgrammingOld.TextToControlDistance = 0;
            this.layoutControlItemProgrammingOld.TextVisible = false;
            // 
            // layoutControlItemOK
            // 
            resources.ApplyResources(this.layoutControlItemOK, "layoutControlItemOK");
            this.layoutControlItemOK.Control = this.simpleButtonOK;
            this.layoutControlItemOK.Location = new System.Drawing.Point(185, 117);
            this.layoutControlItemOK.MaxSize = new System.Drawing.Size(99, 31);
            this.layoutControlItemOK.MinSize = new System.Drawing.Size(99, 31);
            this.layoutControlItemOK.Name = "layoutControlItemOK";
            this.layoutControlItemOK.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 7, 2);
            this.layoutControlItemOK.Size = new System.Drawing.Size(99, 31);
            this.layoutControlItemOK.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemOK.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemOK.TextToControlDistance = 0;
            this.layoutControlItemOK.TextVisible = false;
            // 
            // layoutControlItemCancel
            // 
            resources.ApplyResources(this.layoutControlItemCancel, "layoutControlItemCancel");
            this.layoutControlItemCancel.Control = this.simpleButtonCancel;
            this.layoutControlItemCancel.Location = new System.Drawing.Point(284, 117);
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
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 117);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(185, 31);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // DialogPasswords
            // 
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.simpleButtonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogPasswords";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditProgrammingConfirm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditProgrammingNew.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDownloadConfirm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDownloadNew.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditProgrammingOld.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDownloadOld.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPlease)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupDownload)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDownload)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDownloadOld)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDownloadNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDownloadConfirm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupProgramming)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProgrammingNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProgrammingConfirm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProgrammingOld)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.TextEdit textEditProgrammingConfirm;
        private DevExpress.XtraEditors.TextEdit textEditProgrammingNew;
        private DevExpress.XtraEditors.TextEdit textEditDownloadConfirm;
        private DevExpress.XtraEditors.TextEdit textEditDownloadNew;
        private DevExpress.XtraEditors.LabelControl labelControlDownload;
        private DevExpress.XtraEditors.TextEdit textEditProgrammingOld;
        private DevExpress.XtraEditors.TextEdit textEditDownloadOld;
        private DevExpress.XtraEditors.LabelControl labelControlPlease;
        private DevExpress.XtraEditors.LabelControl labelControlProgremming;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPlease;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupDownload;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDownload;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDownloadOld;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDownloadNew;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDownloadConfirm;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupProgramming;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemProgrammingNew;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemProgrammingConfirm;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemProgrammingOld;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOK;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCancel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        #endregion
    }
}
