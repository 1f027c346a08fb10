namespace BriteNo {
    partial class FrameConfiguration {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameConfiguration));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.hyperLinkEditAutoDownload = new DevExpress.XtraEditors.HyperLinkEdit();
            this.hyperLinkEditModems = new DevExpress.XtraEditors.HyperLinkEdit();
            this.hyperLinkEditUnits = new DevExpress.XtraEditors.HyperLinkEdit();
            this.labelControlAutoDownload = new DevExpress.XtraEditors.LabelControl();
            this.labelControlModemsHint = new DevExpress.XtraEditors.LabelControl();
            this.labelControlUnitsHint = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroupMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemUnits = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemUnitsHint = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemModems = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemModemsHint = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAutoDownload = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAutoDownloadHint = new DevExpress.XtraLayout.LayoutControlItem();
            this.printableComponentLink1 = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditAutoDownload.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditModems.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditUnits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUnitsHint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemModems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemModemsHint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAutoDownload)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAutoDownloadHint)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.hyperLinkEditAutoDownload);
            this.layoutControl1.Controls.Add(this.hyperLinkEditModems);
            this.layoutControl1.Controls.Add(this.hyperLinkEditUnits);
            this.layoutControl1.Controls.Add(this.labelControlAutoDownload);
            this.layoutControl1.Controls.Add(this.labelControlModemsHint);
            this.layoutControl1.Controls.Add(this.labelControlUnitsHint);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroupMain;
            // 
            // hyperLinkEditAutoDownload
            // 
            resources.ApplyResources(this.hyperLinkEditAutoDownload, "hyperLinkEditAutoDownload");
            this.hyperLinkEditAutoDownload.Name = "hyperLinkEditAutoDownload";
            this.hyperLinkEditAutoDownload.StyleController = this.layoutControl1;
            this.hyperLinkEditAutoDownload.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hyperLinkEditAutoDownload_OpenLink);
            // 
            // hyperLinkEditModems
            // 
            resources.ApplyResources(this.hyperLinkEditModems, "hyperLinkEditModems");
            this.hyperLinkEditModems.Name = "hyperLinkEditModems";
            this.hyperLinkEditModems.StyleController = this.layoutControl1;
            this.hyperLinkEditModems.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hyperLinkEditModems_OpenLink);
            // 
            // hyperLinkEditUnits
            // 
            resources.ApplyResources(this.hyperLinkEditUnits, "hyperLinkEditUnits");
            this.hyperLinkEditUnits.Name = "hyperLinkEditUnits";
            this.hyperLinkEditUnits.StyleController = this.layoutControl1;
            this.hyperLinkEditUnits.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hyperLinkEditUnits_OpenLink);
            // 
            // labelControlAutoDownload
            // 
            resources.ApplyResources(this.labelControlAutoDownload, "labelControlAutoDownload");
            this.labelControlAutoDownload.Name = "labelControlAutoDownload";
            this.labelControlAutoDownload.StyleController = this.layoutControl1;
            // 
            // labelControlModemsHint
            // 
            resources.ApplyResources(this.labelControlModemsHint, "labelControlModemsHint");
            this.labelControlModemsHint.Name = "labelControlModemsHint";
            this.labelControlModemsHint.StyleController = this.layoutControl1;
            // 
            // labelControlUnitsHint
            // 
            resources.ApplyResources(this.labelControlUnitsHint, "labelControlUnitsHint");
            this.labelControlUnitsHint.Name = "labelControlUnitsHint";
            this.labelControlUnitsHint.StyleController = this.layoutControl1;
            // 
            // layoutControlGroupMain
            // 
            resources.ApplyResources(this.layoutControlGroupMain, "layoutControlGroupMain");
            this.layoutControlGroupMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupMain.GroupBordersVisible = false;
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemUnits,
            this.layoutControlItemUnitsHint,
            this.layoutControlItemModems,
            this.layoutControlItemModemsHint,
            this.layoutControlItemAutoDownload,
            this.layoutControlItemAutoDownloadHint});
            this.layoutControlGroupMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupMain.Name = "layoutControlGroupMain";
            this.layoutControlGroupMain.Size = new System.Drawing.Size(640, 480);
            // 
            // layoutControlItemUnits
            // 
            this.layoutControlItemUnits.Control = this.hyperLinkEditUnits;
            resources.ApplyResources(this.layoutControlItemUnits, "layoutControlItemUnits");
            this.layoutControlItemUnits.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemUnits.Name = "layoutControlItemUnits";
            this.layoutControlItemUnits.Size = new System.Drawing.Size(620, 24);
            this.layoutControlItemUnits.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemUnits.TextToControlDistance = 0;
            this.layoutControlItemUnits.TextVisible = false;
            // 
            // layoutControlItemUnitsHint
            // 
            this.layoutControlItemUnitsHint.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("layoutControlItemUnitsHint.AppearanceItemCaption.Font")));
            this.layoutControlItemUnitsHint.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemUnitsHint.Control = this.labelControlUnitsHint;
            resources.ApplyResources(this.layoutControlItemUnitsHint, "layoutControlItemUnitsHint");
            this.layoutControlItemUnitsHint.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemUnitsHint.Name = "layoutControlItemUnitsHint";
            this.layoutControlItemUnitsHint.Size = new System.Drawing.Size(620, 30);
            this.layoutControlItemUnitsHint.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItemUnitsHint.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemUnitsHint.TextToControlDistance = 0;
            this.layoutControlItemUnitsHint.TextVisible = false;
            // 
            // layoutControlItemModems
            // 
            this.layoutControlItemModems.Control = this.hyperLinkEditModems;
            resources.ApplyResources(this.layoutControlItemModems, "layoutControlItemModems");
            this.layoutControlItemModems.Location = new System.Drawing.Point(0, 54);
            this.layoutControlItemModems.Name = "layoutControlItemModems";
            this.layoutControlItemModems.Size = new System.Drawing.Size(620, 24);
            this.layoutControlItemModems.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemModems.TextToControlDistance = 0;
            this.layoutControlItemModems.TextVisible = false;
            // 
            // layoutControlItemModemsHint
            // 
            this.layoutControlItemModemsHint.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("layoutControlItemModemsHint.AppearanceItemCaption.Font")));
            this.layoutControlItemModemsHint.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemModemsHint.Control = this.labelControlModemsHint;
            resources.ApplyResources(this.layoutControlItemModemsHint, "layoutControlItemModemsHint");
            this.layoutControlItemModemsHint.Location = new System.Drawing.Point(0, 78);
            this.layoutControlItemModemsHint.Name = "layoutControlItemModemsHint";
            this.layoutControlItemModemsHint.Size = new System.Drawing.Size(620, 30);
            this.layoutControlItemModemsHint.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItemModemsHint.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemModemsHint.TextToControlDistance = 0;
            this.layoutControlItemModemsHint.TextVisible = false;
            // 
            // layoutControlItemAutoDownload
            // 
            this.layoutControlItemAutoDownload.Control = this.hyperLinkEditAutoDownload;
            resources.ApplyResources(this.layoutControlItemAutoDownload, "layoutControlItemAutoDownload");
            this.layoutControlItemAutoDownload.Location = new System.Drawing.Point(0, 108);
            this.layoutControlItemAutoDownload.Name = "layoutControlItemAutoDownload";
            this.layoutControlItemAutoDownload.Size = new System.Drawing.Size(620, 24);
            this.layoutControlItemAutoDownload.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAutoDownload.TextToControlDistance = 0;
            this.layoutControlItemAutoDownload.TextVisible = false;
            // 
            // layoutControlItemAutoDownloadHint
            // 
            this.layoutControlItemAutoDownloadHint.AppearanceItemCaption.Font = ((System.Drawing.Font)(resources.GetObject("layoutControlItemAutoDownloadHint.AppearanceItemCaption.Font")));
            this.layoutControlItemAutoDownloadHint.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemAutoDownloadHint.Control = this.labelControlAutoDownload;
            resources.ApplyResources(this.layoutControlItemAutoDownloadHint, "layoutControlItemAutoDownloadHint");
            this.layoutControlItemAutoDownloadHint.Location = new System.Drawing.Point(0, 132);
            this.layoutControlItemAutoDownloadHint.Name = "layoutControlItemAutoDownloadHint";
            this.layoutControlItemAutoDownloadHint.Size = new System.Drawing.Size(620, 328);
            this.layoutControlItemAutoDownloadHint.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItemAutoDownloadHint.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAutoDownloadHint.TextToControlDistance = 0;
            this.layoutControlItemAutoDownloadHint.TextVisible = false;
            // 
            // printableComponentLink1
            // 
            this.printableComponentLink1.Component = this.layoutControl1;
            this.printableComponentLink1.ImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printableComponentLink1.ImageCollection.ImageStream")));
            this.printableComponentLink1.Owner = null;
            this.printableComponentLink1.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.printableComponentLink1.PrintingSystem = null;
            this.printableComponentLink1.PrintingSystemBase = null;
            // 
            // FrameConfiguration
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "FrameConfiguration";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditAutoDownload.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditModems.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditUnits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUnitsHint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemModems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemModemsHint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAutoDownload)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAutoDownloadHint)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupMain;
        private DevExpress.XtraEditors.LabelControl labelControlUnitsHint;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUnitsHint;
        private DevExpress.XtraEditors.LabelControl labelControlModemsHint;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemModemsHint;
        private DevExpress.XtraEditors.LabelControl labelControlAutoDownload;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAutoDownloadHint;
        private DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink1;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEditUnits;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUnits;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEditModems;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemModems;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEditAutoDownload;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAutoDownload;
    }
}
