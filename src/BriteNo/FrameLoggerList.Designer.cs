namespace BriteNo {
    partial class FrameLoggerList {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameLoggerList));
            this.gcLoggers = new DevExpress.XtraGrid.GridControl();
            this.gvLoggers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcArea = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSite = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLoggerID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDir = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcChannel1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcChannel2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcChannel3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcChannel4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLoggerAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.gridColumnsPopupMenu = new SelmeVia.GridColumnsPopupMenu();
            ((System.ComponentModel.ISupportInitialize)(this.gcLoggers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLoggers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // gcLoggers
            // 
            resources.ApplyResources(this.gcLoggers, "gcLoggers");
            this.gcLoggers.MainView = this.gvLoggers;
            this.gcLoggers.Name = "gcLoggers";
            this.gcLoggers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEdit});
            this.gcLoggers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvLoggers});
            // 
            // gvLoggers
            // 
            this.gvLoggers.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gvLoggers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcArea,
            this.gcSite,
            this.gcLoggerID,
            this.gcDir,
            this.gcDateTime,
            this.gcChannel1,
            this.gcChannel2,
            this.gcChannel3,
            this.gcChannel4,
            this.gcLoggerAddress});
            this.gvLoggers.GridControl = this.gcLoggers;
            this.gvLoggers.Name = "gvLoggers";
            this.gvLoggers.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvLoggers.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvLoggers.OptionsBehavior.AllowIncrementalSearch = true;
            this.gvLoggers.OptionsBehavior.Editable = false;
            this.gvLoggers.OptionsBehavior.ReadOnly = true;
            this.gvLoggers.OptionsLayout.LayoutVersion = "1";
            this.gvLoggers.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvLoggers.OptionsSelection.MultiSelect = true;
            this.gvLoggers.OptionsView.ColumnAutoWidth = false;
            this.gvLoggers.OptionsView.ShowGroupPanel = false;
            this.gvLoggers.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvLoggers_FocusedRowChanged);
            // 
            // gcArea
            // 
            resources.ApplyResources(this.gcArea, "gcArea");
            this.gcArea.FieldName = "Area";
            this.gcArea.Name = "gcArea";
            this.gcArea.OptionsColumn.FixedWidth = true;
            // 
            // gcSite
            // 
            resources.ApplyResources(this.gcSite, "gcSite");
            this.gcSite.FieldName = "Site";
            this.gcSite.Name = "gcSite";
            this.gcSite.OptionsColumn.FixedWidth = true;
            // 
            // gcLoggerID
            // 
            resources.ApplyResources(this.gcLoggerID, "gcLoggerID");
            this.gcLoggerID.FieldName = "LoggerID";
            this.gcLoggerID.Name = "gcLoggerID";
            this.gcLoggerID.OptionsColumn.FixedWidth = true;
            // 
            // gcDir
            // 
            this.gcDir.FieldName = "Directory";
            this.gcDir.Name = "gcDir";
            this.gcDir.OptionsColumn.FixedWidth = true;
            this.gcDir.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcDateTime
            // 
            resources.ApplyResources(this.gcDateTime, "gcDateTime");
            this.gcDateTime.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.gcDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcDateTime.FieldName = "DateTime";
            this.gcDateTime.Name = "gcDateTime";
            this.gcDateTime.OptionsColumn.FixedWidth = true;
            this.gcDateTime.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            // 
            // gcChannel1
            // 
            resources.ApplyResources(this.gcChannel1, "gcChannel1");
            this.gcChannel1.FieldName = "Channel1";
            this.gcChannel1.Name = "gcChannel1";
            this.gcChannel1.OptionsColumn.FixedWidth = true;
            // 
            // gcChannel2
            // 
            resources.ApplyResources(this.gcChannel2, "gcChannel2");
            this.gcChannel2.FieldName = "Channel2";
            this.gcChannel2.Name = "gcChannel2";
            this.gcChannel2.OptionsColumn.FixedWidth = true;
            // 
            // gcChannel3
            // 
            resources.ApplyResources(this.gcChannel3, "gcChannel3");
            this.gcChannel3.FieldName = "Channel3";
            this.gcChannel3.Name = "gcChannel3";
            this.gcChannel3.OptionsColumn.FixedWidth = true;
            // 
            // gcChannel4
            // 
            resources.ApplyResources(this.gcChannel4, "gcChannel4");
            this.gcChannel4.FieldName = "Channel4";
            this.gcChannel4.Name = "gcChannel4";
            this.gcChannel4.OptionsColumn.FixedWidth = true;
            // 
            // gcLoggerAddress
            // 
            resources.ApplyResources(this.gcLoggerAddress, "gcLoggerAddress");
            this.gcLoggerAddress.FieldName = "Address";
            this.gcLoggerAddress.Name = "gcLoggerAddress";
            // 
            // repositoryItemHyperLinkEdit
            // 
            resources.ApplyResources(this.repositoryItemHyperLinkEdit, "repositoryItemHyperLinkEdit");
            this.repositoryItemHyperLinkEdit.Name = "repositoryItemHyperLinkEdit";
            // 
            // gridColumnsPopupMenu
            // 
            this.gridColumnsPopupMenu.GridView = this.gvLoggers;
            this.gridColumnsPopupMenu.Name = "gridColumnsPopupMenu";
            resources.ApplyResources(this.gridColumnsPopupMenu, "gridColumnsPopupMenu");
            // 
            // FrameLoggerList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcLoggers);
            this.Name = "FrameLoggerList";
            ((System.ComponentModel.ISupportInitialize)(this.gcLoggers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLoggers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gcLoggers;
        private DevExpress.XtraGrid.Views.Grid.GridView gvLoggers;
        private DevExpress.XtraGrid.Columns.GridColumn gcArea;
        private DevExpress.XtraGrid.Columns.GridColumn gcSite;
        private DevExpress.XtraGrid.Columns.GridColumn gcLoggerID;
        private DevExpress.XtraGrid.Columns.GridColumn gcDir;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit;
        private DevExpress.XtraGrid.Columns.GridColumn gcDateTime;
        private DevExpress.XtraGrid.Columns.GridColumn gcChannel1;
        private DevExpress.XtraGrid.Columns.GridColumn gcChannel2;
        private DevExpress.XtraGrid.Columns.GridColumn gcChannel3;
        private DevExpress.XtraGrid.Columns.GridColumn gcChannel4;
        private DevExpress.XtraGrid.Columns.GridColumn gcLoggerAddress;
        private SelmeVia.GridColumnsPopupMenu gridColumnsPopupMenu;
    }
}
