namespace BriteNo
{
    partial class FrameUnits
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameUnits));
            this.gridUnits = new DevExpress.XtraGrid.GridControl();
            this.gridViewUnits = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcIsPulse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gcMeasuringUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIsConsumption = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDisplayUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDisplayFactor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.gridUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // gridUnits
            // 
            resources.ApplyResources(this.gridUnits, "gridUnits");
            this.gridUnits.MainView = this.gridViewUnits;
            this.gridUnits.Name = "gridUnits";
            this.gridUnits.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this.gridUnits.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewUnits});
            this.gridUnits.Click += new System.EventHandler(this.gridUnits_Click);
            // 
            // gridViewUnits
            // 
            this.gridViewUnits.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcIsPulse,
            this.gcMeasuringUnit,
            this.gcIsConsumption,
            this.gcDisplayUnit,
            this.gcDisplayFactor});
            this.gridViewUnits.GridControl = this.gridUnits;
            this.gridViewUnits.Name = "gridViewUnits";
            this.gridViewUnits.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewUnits.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewUnits.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridViewUnits.OptionsBehavior.Editable = false;
            this.gridViewUnits.OptionsBehavior.ReadOnly = true;
            this.gridViewUnits.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewUnits.OptionsLayout.LayoutVersion = "3";
            this.gridViewUnits.OptionsView.ColumnAutoWidth = false;
            this.gridViewUnits.OptionsView.ShowGroupPanel = false;
            this.gridViewUnits.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcIsPulse, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcMeasuringUnit, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcDisplayUnit, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewUnits.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridViewUnits_RowClick);
            this.gridViewUnits.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewUnits_CustomColumnDisplayText);
            this.gridViewUnits.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridViewUnits_KeyDown);
            this.gridViewUnits.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridViewUnits_MouseUp);
            // 
            // gcIsPulse
            // 
            this.gcIsPulse.AppearanceCell.Options.UseTextOptions = true;
            this.gcIsPulse.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcIsPulse, "gcIsPulse");
            this.gcIsPulse.ColumnEdit = this.repositoryItemTextEdit1;
            this.gcIsPulse.FieldName = "IsPulse";
            this.gcIsPulse.Name = "gcIsPulse";
            this.gcIsPulse.OptionsColumn.AllowShowHide = false;
            this.gcIsPulse.OptionsColumn.FixedWidth = true;
            this.gcIsPulse.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // gcMeasuringUnit
            // 
            resources.ApplyResources(this.gcMeasuringUnit, "gcMeasuringUnit");
            this.gcMeasuringUnit.FieldName = "MeasuringUnit";
            this.gcMeasuringUnit.Name = "gcMeasuringUnit";
            this.gcMeasuringUnit.OptionsColumn.AllowShowHide = false;
            this.gcMeasuringUnit.OptionsColumn.FixedWidth = true;
            // 
            // gcIsConsumption
            // 
            this.gcIsConsumption.AppearanceCell.Options.UseTextOptions = true;
            this.gcIsConsumption.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gcIsConsumption, "gcIsConsumption");
            this.gcIsConsumption.ColumnEdit = this.repositoryItemTextEdit1;
            this.gcIsConsumption.FieldName = "IsConsumption";
            this.gcIsConsumption.Name = "gcIsConsumption";
            this.gcIsConsumption.OptionsColumn.AllowShowHide = false;
            this.gcIsConsumption.OptionsColumn.FixedWidth = true;
            this.gcIsConsumption.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // gcDisplayUnit
            // 
            resources.ApplyResources(this.gcDisplayUnit, "gcDisplayUnit");
            this.gcDisplayUnit.FieldName = "DisplayUnit";
            this.gcDisplayUnit.Name = "gcDisplayUnit";
            this.gcDisplayUnit.OptionsColumn.AllowShowHide = false;
            this.gcDisplayUnit.OptionsColumn.FixedWidth = true;
            // 
            // gcDisplayFactor
            // 
            this.gcDisplayFactor.AppearanceCell.Options.UseTextOptions = true;
            this.gcDisplayFactor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gcDisplayFactor, "gcDisplayFactor");
            this.gcDisplayFactor.DisplayFormat.FormatString = "0.############";
            this.gcDisplayFactor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gcDisplayFactor.FieldName = "DisplayFactor";
            this.gcDisplayFactor.Name = "gcDisplayFactor";
            this.gcDisplayFactor.OptionsColumn.AllowShowHide = false;
            this.gcDisplayFactor.OptionsColumn.FixedWidth = true;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.StyleController = this.layoutControl1;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.gridUnits);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1013, 454);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.labelControl1;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(993, 17);
            this.layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 0);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gridUnits;
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 17);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(993, 417);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // FrameUnits
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "FrameUnits";
            this.Load += new System.EventHandler(this.FrameUnits_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridUnits;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewUnits;
        private DevExpress.XtraGrid.Columns.GridColumn gcIsPulse;
        private DevExpress.XtraGrid.Columns.GridColumn gcMeasuringUnit;
        private DevExpress.XtraGrid.Columns.GridColumn gcDisplayUnit;
        private DevExpress.XtraGrid.Columns.GridColumn gcDisplayFactor;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gcIsConsumption;
    }
}
