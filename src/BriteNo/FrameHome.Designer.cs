namespace BriteNo
{
	partial class FrameHome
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameHome));
			this.frameLogo1 = new BriteNo.FrameLogo();
			this.labelControlAppNameAndInfo = new DevExpress.XtraEditors.LabelControl();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.frameStartingFolder = new BriteNo.FrameStartingFolder();
			this.hyperLinkEditEvaluation = new DevExpress.XtraEditors.HyperLinkEdit();
			this.hyperLinkEditDownload = new DevExpress.XtraEditors.HyperLinkEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeaderEvaluation = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderComment = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderPath = new System.Windows.Forms.ColumnHeader();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.hyperLinkEditProgramming = new DevExpress.XtraEditors.HyperLinkEdit();
			this.labelControlProgrammingHint = new DevExpress.XtraEditors.LabelControl();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemAppNameAndInfo = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroupMRU = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemLogo = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemProgramming = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemDownload = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemEvaluation = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemStartingFolder = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditEvaluation.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditDownload.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditProgramming.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAppNameAndInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMRU)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLogo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProgramming)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDownload)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEvaluation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStartingFolder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			this.SuspendLayout();
			// 
			// frameLogo1
			// 
			this.frameLogo1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
			resources.ApplyResources(this.frameLogo1, "frameLogo1");
			this.frameLogo1.MinimumSize = new System.Drawing.Size(0, 66);
			this.frameLogo1.Name = "frameLogo1";
			// 
			// labelControlAppNameAndInfo
			// 
			this.labelControlAppNameAndInfo.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControlAppNameAndInfo.Appearance.Font")));
			resources.ApplyResources(this.labelControlAppNameAndInfo, "labelControlAppNameAndInfo");
			this.labelControlAppNameAndInfo.Name = "labelControlAppNameAndInfo";
			this.labelControlAppNameAndInfo.StyleController = this.layoutControl1;
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.frameStartingFolder);
			this.layoutControl1.Controls.Add(this.hyperLinkEditEvaluation);
			this.layoutControl1.Controls.Add(this.hyperLinkEditDownload);
			this.layoutControl1.Controls.Add(this.labelControl1);
			this.layoutControl1.Controls.Add(this.listView1);
			this.layoutControl1.Controls.Add(this.labelControlAppNameAndInfo);
			this.layoutControl1.Controls.Add(this.labelControl2);
			this.layoutControl1.Controls.Add(this.frameLogo1);
			this.layoutControl1.Controls.Add(this.hyperLinkEditProgramming);
			this.layoutControl1.Controls.Add(this.labelControlProgrammingHint);
			resources.ApplyResources(this.layoutControl1, "layoutControl1");
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.Root = this.layoutControlGroup1;
			// 
			// frameStartingFolder
			// 
			resources.ApplyResources(this.frameStartingFolder, "frameStartingFolder");
			this.frameStartingFolder.Name = "frameStartingFolder";
			// 
			// hyperLinkEditEvaluation
			// 
			resources.ApplyResources(this.hyperLinkEditEvaluation, "hyperLinkEditEvaluation");
			this.hyperLinkEditEvaluation.Name = "hyperLinkEditEvaluation";
			this.hyperLinkEditEvaluation.Properties.ReadOnly = true;
			this.hyperLinkEditEvaluation.StyleController = this.layoutControl1;
			this.hyperLinkEditEvaluation.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hyperLinkEditEvaluation_OpenLink);
			// 
			// hyperLinkEditDownload
			// 
			resources.ApplyResources(this.hyperLinkEditDownload, "hyperLinkEditDownload");
			this.hyperLinkEditDownload.Name = "hyperLinkEditDownload";
			this.hyperLinkEditDownload.Properties.ReadOnly = true;
			this.hyperLinkEditDownload.StyleController = this.layoutControl1;
			this.hyperLinkEditDownload.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hyperLinkEditDownload_OpenLink);
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.StyleController = this.layoutControl1;
			// 
			// listView1
			// 
			this.listView1.Activation = System.Windows.Forms.ItemActivation.TwoClick;
			resources.ApplyResources(this.listView1, "listView1");
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderEvaluation,
			this.columnHeaderComment,
			this.columnHeaderPath});
			this.listView1.HideSelection = false;
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
			this.listView1.ItemActivate += new System.EventHandler(this.listView1_ItemActivate);
			this.listView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseUp);
			// 
			// columnHeaderEvaluation
			// 
			resources.ApplyResources(this.columnHeaderEvaluation, "columnHeaderEvaluation");
			// 
			// columnHeaderComment
			// 
			resources.ApplyResources(this.columnHeaderComment, "columnHeaderComment");
			// 
			// columnHeaderPath
			// 
			resources.ApplyResources(this.columnHeaderPath, "columnHeaderPath");
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.StyleController = this.layoutControl1;
			// 
			// hyperLinkEditProgramming
			// 
			resources.ApplyResources(this.hyperLinkEditProgramming, "hyperLinkEditProgramming");
			this.hyperLinkEditProgramming.Name = "hyperLinkEditProgramming";
			this.hyperLinkEditProgramming.Properties.ReadOnly = true;
			this.hyperLinkEditProgramming.StyleController = this.layoutControl1;
			this.hyperLinkEditProgramming.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hyperLinkEdit1_OpenLink);
			// 
			// labelControlProgrammingHint
			// 
			resources.ApplyResources(this.labelControlProgrammingHint, "labelControlProgrammingHint");
			this.labelControlProgrammingHint.Name = "labelControlProgrammingHint";
			this.labelControlProgrammingHint.StyleController = this.layoutControl1;
			// 
			// layoutControlGroup1
			// 
			resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItemAppNameAndInfo,
			this.layoutControlGroupMRU,
			this.layoutControlItemLogo,
			this.layoutControlItemProgramming,
			this.layoutControlItem2,
			this.layoutControlItemDownload,
			this.layoutControlItem3,
			this.layoutControlItemEvaluation,
			this.layoutControlItem5,
			this.layoutControlItemStartingFolder});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Size = new System.Drawing.Size(640, 515);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlItemAppNameAndInfo
			// 
			this.layoutControlItemAppNameAndInfo.Control = this.labelControlAppNameAndInfo;
			resources.ApplyResources(this.layoutControlItemAppNameAndInfo, "layoutControlItemAppNameAndInfo");
			this.layoutControlItemAppNameAndInfo.Location = new System.Drawing.Point(0, 70);
			this.layoutControlItemAppNameAndInfo.Name = "layoutControlItemAppNameAndInfo";
			this.layoutControlItemAppNameAndInfo.Size = new System.Drawing.Size(620, 27);
			this.layoutControlItemAppNameAndInfo.TextSize = new System.Drawing.Size(9, 13);
			// 
			// layoutControlGroupMRU
			// 
			resources.ApplyResources(this.layoutControlGroupMRU, "layoutControlGroupMRU");
			this.layoutControlGroupMRU.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem4});
			this.layoutControlGroupMRU.Location = new System.Drawing.Point(0, 337);
			this.layoutControlGroupMRU.Name = "layoutControlGroupMRU";
			this.layoutControlGroupMRU.Size = new System.Drawing.Size(620, 134);
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.listView1;
			resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
			this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new System.Drawing.Size(596, 91);
			this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem4.TextToControlDistance = 0;
			this.layoutControlItem4.TextVisible = false;
			// 
			// layoutControlItemLogo
			// 
			this.layoutControlItemLogo.Control = this.frameLogo1;
			resources.ApplyResources(this.layoutControlItemLogo, "layoutControlItemLogo");
			this.layoutControlItemLogo.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemLogo.MaxSize = new System.Drawing.Size(0, 70);
			this.layoutControlItemLogo.MinSize = new System.Drawing.Size(24, 70);
			this.layoutControlItemLogo.Name = "layoutControlItemLogo";
			this.layoutControlItemLogo.Size = new System.Drawing.Size(620, 70);
			this.layoutControlItemLogo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemLogo.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemLogo.TextToControlDistance = 0;
			this.layoutControlItemLogo.TextVisible = false;
			// 
			// layoutControlItemProgramming
			// 
			this.layoutControlItemProgramming.Control = this.hyperLinkEditProgramming;
			resources.ApplyResources(this.layoutControlItemProgramming, "layoutControlItemProgramming");
			this.layoutControlItemProgramming.Location = new System.Drawing.Point(0, 97);
			this.layoutControlItemProgramming.Name = "layoutControlItemProgramming";
			this.layoutControlItemProgramming.Size = new System.Drawing.Size(620, 24);
			this.layoutControlItemProgramming.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemProgramming.TextToControlDistance = 0;
			this.layoutControlItemProgramming.TextVisible = false;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.labelControlProgrammingHint;
			resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 121);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(620, 56);
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextToControlDistance = 0;
			this.layoutControlItem2.TextVisible = false;
			// 
			// layoutControlItemDownload
			// 
			this.layoutControlItemDownload.Control = this.hyperLinkEditDownload;
			resources.ApplyResources(this.layoutControlItemDownload, "layoutControlItemDownload");
			this.layoutControlItemDownload.Location = new System.Drawing.Point(0, 177);
			this.layoutControlItemDownload.Name = "layoutControlItemDownload";
			this.layoutControlItemDownload.Size = new System.Drawing.Size(620, 24);
			this.layoutControlItemDownload.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemDownload.TextToControlDistance = 0;
			this.layoutControlItemDownload.TextVisible = false;
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.labelControl1;
			resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
			this.layoutControlItem3.Location = new System.Drawing.Point(0, 201);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(620, 69);
			this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem3.TextToControlDistance = 0;
			this.layoutControlItem3.TextVisible = false;
			// 
			// layoutControlItemEvaluation
			// 
			this.layoutControlItemEvaluation.Control = this.hyperLinkEditEvaluation;
			resources.ApplyResources(this.layoutControlItemEvaluation, "layoutControlItemEvaluation");
			this.layoutControlItemEvaluation.Location = new System.Drawing.Point(0, 270);
			this.layoutControlItemEvaluation.Name = "layoutControlItemEvaluation";
			this.layoutControlItemEvaluation.Size = new System.Drawing.Size(620, 24);
			this.layoutControlItemEvaluation.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemEvaluation.TextToControlDistance = 0;
			this.layoutControlItemEvaluation.TextVisible = false;
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.Control = this.labelControl2;
			resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
			this.layoutControlItem5.Location = new System.Drawing.Point(0, 294);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new System.Drawing.Size(620, 43);
			this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem5.TextToControlDistance = 0;
			this.layoutControlItem5.TextVisible = false;
			// 
			// layoutControlItemStartingFolder
			// 
			this.layoutControlItemStartingFolder.Control = this.frameStartingFolder;
			resources.ApplyResources(this.layoutControlItemStartingFolder, "layoutControlItemStartingFolder");
			this.layoutControlItemStartingFolder.Location = new System.Drawing.Point(0, 471);
			this.layoutControlItemStartingFolder.MaxSize = new System.Drawing.Size(0, 24);
			this.layoutControlItemStartingFolder.MinSize = new System.Drawing.Size(104, 24);
			this.layoutControlItemStartingFolder.Name = "layoutControlItemStartingFolder";
			this.layoutControlItemStartingFolder.Size = new System.Drawing.Size(620, 24);
			this.layoutControlItemStartingFolder.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemStartingFolder.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemStartingFolder.TextToControlDistance = 0;
			this.layoutControlItemStartingFolder.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.hyperLinkEditDownload;
			resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 190);
			this.layoutControlItem1.Name = "layoutControlItemDownload";
			this.layoutControlItem1.Size = new System.Drawing.Size(462, 24);
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextToControlDistance = 0;
			this.layoutControlItem1.TextVisible = false;
			// 
			// FrameHome
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl1);
			this.Name = "FrameHome";
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditEvaluation.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditDownload.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditProgramming.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAppNameAndInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMRU)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLogo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProgramming)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDownload)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEvaluation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStartingFolder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			this.ResumeLayout(false);
		}

		private BriteNo.FrameLogo frameLogo1;
		private DevExpress.XtraEditors.LabelControl labelControlAppNameAndInfo;
		private DevExpress.XtraEditors.LabelControl labelControlProgrammingHint;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeaderEvaluation;
		private System.Windows.Forms.ColumnHeader columnHeaderPath;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAppNameAndInfo;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupMRU;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLogo;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEditProgramming;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemProgramming;
		private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEditDownload;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDownload;
		private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEditEvaluation;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEvaluation;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private BriteNo.FrameStartingFolder frameStartingFolder;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStartingFolder;
		private System.Windows.Forms.ColumnHeader columnHeaderComment;
	}
}
