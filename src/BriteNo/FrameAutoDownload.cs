/*
 * Shows the stored loggers in a read-only DevExpress grid and lets the user create, edit, delete
 * and schedule their automatic downloads. On Load the grid is bound to StoredLoggers.DataSource.
 * New, Open and ScheduleNow pass a StoredLogger to FormAutoDownload and then refresh the view so
 * that changes to the shared list appear. Delete removes the selected rows from StoredLoggers,
 * persists the list once, and puts the focus back near its old position. A left double-click opens
 * the focused row, a right-click outside the column headers shows the frame's popup menu, and the
 * Area, Site and Logger columns sort by a case-insensitive string comparison.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraNavBar;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using SelmeVia;
using BriteNo.Properties;
#endregion

namespace BriteNo
{
  //////////////////////////////////////////////////////////////////////////////////////////////////////
  // class FrameAutoDownload
  //////////////////////////////////////////////////////////////////////////////////////////////////////
  public class FrameAutoDownload : FrameCommon
  {
    #region Construction and Destruction
    /// <summary>
    /// Tells the shared FrameCommon base which frame type this is before the designer builds the
    /// controls.
    /// </summary>
    public FrameAutoDownload()
      : base(FrameType.AutoDownload)
    {
      InitializeComponent();
    }
    #endregion

    #region Component Designer generated code
    /// <summary> 
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraGrid.GridControl gridControlAutoDownload;
    private DevExpress.XtraGrid.Views.Grid.GridView gridViewAutoDownload;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnArea;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnSite;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnLogger;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnDescription;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnAddress;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnDownloadDetailedData;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnDeleteAfterDownload;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnUseDownloadPassword;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnExportData;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnDownloadActive;
    private DevExpress.XtraPrinting.PrintingSystem printingSystem;
    private DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink1;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnStartTime;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnEndTime;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnIntervalStr;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnDestination;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnAutoDownloadStatus;
    private SelmeVia.GridColumnsPopupMenu gridColumnsPopupMenu;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnLastAutoDownloadRun;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnNextAutoDownloadRun;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnCurves;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumnLastAutoDownloadSuccess;

    /// <summary> 
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
      // The printing system and its link were created with this.components as their container, so
      // disposing the container also releases them.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameAutoDownload));
      this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.gridControlAutoDownload = new DevExpress.XtraGrid.GridControl();
      this.gridViewAutoDownload = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridColumnArea = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumnSite = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumnLogger = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumnDescription = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumnAddress = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumnDownloadDetailedData = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumnDeleteAfterDownload = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumnUseDownloadPassword = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumnExportData = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumnDownloadActive = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumnStartTime = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumnEndTime = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumnIntervalStr = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumnDestination = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumnCurves = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumnAutoDownloadStatus = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumnLastAutoDownloadRun = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumnNextAutoDownloadRun = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumnLastAutoDownloadSuccess = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
      this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      this.printingSystem = new DevExpress.XtraPrinting.PrintingSystem(this.components);
      this.printableComponentLink1 = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
      this.gridColumnsPopupMenu = new SelmeVia.GridColumnsPopupMenu();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
      this.layoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridControlAutoDownload)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridViewAutoDownload)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.printingSystem)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl1
      // 
      this.layoutControl1.Controls.Add(this.labelControl1);
      this.layoutControl1.Controls.Add(this.gridControlAutoDownload);
      resources.ApplyResources(this.layoutControl1, "layoutControl1");
      this.layoutControl1.Name = "layoutControl1";
      this.layoutControl1.Root = this.layoutControlGroup1;
      // 
      // labelControl1
      // 
      resources.ApplyResources(this.labelControl1, "labelControl1");
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.StyleController = this.layoutControl1;
      // 
      // gridControlAutoDownload
      // 
      resources.ApplyResources(this.gridControlAutoDownload, "gridControlAutoDownload");
      this.gridControlAutoDownload.MainView = this.gridViewAutoDownload;
      this.gridControlAutoDownload.Name = "gridControlAutoDownload";
      this.gridControlAutoDownload.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
      this.gridControlAutoDownload.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewAutoDownload});
      // 
      // gridViewAutoDownload
      // 
      this.gridViewAutoDownload.Appearance.HeaderPanel.Options.UseTextOptions = true;
      this.gridViewAutoDownload.Appearance.HeaderPanel.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
      this.gridViewAutoDownload.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      this.gridViewAutoDownload.ColumnPanelRowHeight = 63;
      this.gridViewAutoDownload.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnArea,
            this.gridColumnSite,
            this.gridColumnLogger,
            this.gridColumnDescription,
            this.gridColumnAddress,
            this.gridColumnDownloadDetailedData,
            this.gridColumnDeleteAfterDownload,
            this.gridColumnUseDownloadPassword,
            this.gridColumnExportData,
            this.gridColumnDownloadActive,
            this.gridColumnStartTime,
            this.gridColumnEndTime,
            this.gridColumnIntervalStr,
            this.gridColumnDestination,
            this.gridColumnCurves,
            this.gridColumnAutoDownloadStatus,
            this.gridColumnLastAutoDownloadRun,
            this.gridColumnNextAutoDownloadRun,
            this.gridColumnLastAutoDownloadSuccess});
      this.gridViewAutoDownload.GridControl = this.gridControlAutoDownload;
      this.gridViewAutoDownload.Name = "gridViewAutoDownload";
      this.gridViewAutoDownload.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
      this.gridViewAutoDownload.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
      this.gridViewAutoDownload.OptionsBehavior.AllowIncrementalSearch = true;
      this.gridViewAutoDownload.OptionsBehavior.Editable = false;
      this.gridViewAutoDownload.OptionsBehavior.ReadOnly = true;
      this.gridViewAutoDownload.OptionsLayout.LayoutVersion = "4";
      this.gridViewAutoDownload.OptionsView.ColumnAutoWidth = false;
      this.gridViewAutoDownload.OptionsView.ShowGroupPanel = false;
      this.gridViewAutoDownload.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridViewMain_RowClick);
      this.gridViewAutoDownload.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gridViewAutoDownload_CustomColumnSort);
      this.gridViewAutoDownload.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridViewAutoDownload_MouseUp);
      // 
      // gridColumnArea
      // 
      resources.ApplyResources(this.gridColumnArea, "gridColumnArea");
      this.gridColumnArea.FieldName = "Area";
      this.gridColumnArea.Name = "gridColumnArea";
      this.gridColumnArea.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
      // 
      // gridColumnSite
      // 
      resources.ApplyResources(this.gridColumnSite, "gridColumnSite");
      this.gridColumnSite.FieldName = "Site";
      this.gridColumnSite.Name = "gridColumnSite";
      this.gridColumnSite.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
      // 
      // gridColumnLogger
      // 
      resources.ApplyResources(this.gridColumnLogger, "gridColumnLogger");
      this.gridColumnLogger.FieldName = "Logger";
      this.gridColumnLogger.Name = "gridColumnLogger";
      this.gridColumnLogger.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
      // 
      // gridColumnDescription
      // 
      resources.ApplyResources(this.gridColumnDescription, "gridColumnDescription");
      this.gridColumnDescription.FieldName = "Comment";
      this.gridColumnDescription.Name = "gridColumnDescription";
      // 
      // gridColumnAddress
      // 
      resources.ApplyResources(this.gridColumnAddress, "gridColumnAddress");
      this.gridColumnAddress.FieldName = "Address";
      this.gridColumnAddress.Name = "gridColumnAddress";
      // 
      // gridColumnDownloadDetailedData
      // 
      resources.ApplyResources(this.gridColumnDownloadDetailedData, "gridColumnDownloadDetailedData");
      this.gridColumnDownloadDetailedData.FieldName = "DownloadDetailedData";
      this.gridColumnDownloadDetailedData.Name = "gridColumnDownloadDetailedData";
      // 
      // gridColumnDeleteAfterDownload
      // 
      resources.ApplyResources(this.gridColumnDeleteAfterDownload, "gridColumnDeleteAfterDownload");
      this.gridColumnDeleteAfterDownload.FieldName = "DeleteAfterDownload";
      this.gridColumnDeleteAfterDownload.Name = "gridColumnDeleteAfterDownload";
      // 
      // gridColumnUseDownloadPassword
      // 
      resources.ApplyResources(this.gridColumnUseDownloadPassword, "gridColumnUseDownloadPassword");
      this.gridColumnUseDownloadPassword.FieldName = "UseDownloadPassword";
      this.gridColumnUseDownloadPassword.Name = "gridColumnUseDownloadPassword";
      // 
      // gridColumnExportData
      // 
      resources.ApplyResources(this.gridColumnExportData, "gridColumnExportData");
      this.gridColumnExportData.FieldName = "ExportData";
      this.gridColumnExportData.Name = "gridColumnExportData";
      // 
      // gridColumnDownloadActive
      // 
      resources.ApplyResources(this.gridColumnDownloadActive, "gridColumnDownloadActive");
      this.gridColumnDownloadActive.FieldName = "DownloadActive";
      this.gridColumnDownloadActive.Name = "gridColumnDownloadActive";
      // 
      // gridColumnStartTime
      // 
      resources.ApplyResources(this.gridColumnStartTime, "gridColumnStartTime");
      this.gridColumnStartTime.DisplayFormat.FormatString = "G";
      this.gridColumnStartTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.gridColumnStartTime.FieldName = "StartTime";
      this.gridColumnStartTime.Name = "gridColumnStartTime";
      // 
      // gridColumnEndTime
      // 
      resources.ApplyResources(this.gridColumnEndTime, "gridColumnEndTime");
      this.gridColumnEndTime.DisplayFormat.FormatString = "G";
      this.gridColumnEndTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.gridColumnEndTime.FieldName = "EndTime";
      this.gridColumnEndTime.Name = "gridColumnEndTime";
      // 
      // gridColumnIntervalStr
      // 
      resources.ApplyResources(this.gridColumnIntervalStr, "gridColumnIntervalStr");
      this.gridColumnIntervalStr.FieldName = "IntervalStr";
      this.gridColumnIntervalStr.Name = "gridColumnIntervalStr";
      // 
      // gridColumnDestination
      // 
      resources.ApplyResources(this.gridColumnDestination, "gridColumnDestination");
      this.gridColumnDestination.FieldName = "Destination";
      this.gridColumnDestination.Name = "gridColumnDestination";
      // 
      // gridColumnCurves
      // 
      resources.ApplyResources(this.gridColumnCurves, "gridColumnCurves");
      this.gridColumnCurves.FieldName = "Curves";
      this.gridColumnCurves.Name = "gridColumnCurves";
      // 
      // gridColumnAutoDownloadStatus
      // 
      resources.ApplyResources(this.gridColumnAutoDownloadStatus, "gridColumnAutoDownloadStatus");
      this.gridColumnAutoDownloadStatus.FieldName = "AutoDownloadStatus";
      this.gridColumnAutoDownloadStatus.Name = "gridColumnAutoDownloadStatus";
      this.gridColumnAutoDownloadStatus.OptionsColumn.FixedWidth = true;
      // 
      // gridColumnLastAutoDownloadRun
      // 
      resources.ApplyResources(this.gridColumnLastAutoDownloadRun, "gridColumnLastAutoDownloadRun");
      this.gridColumnLastAutoDownloadRun.DisplayFormat.FormatString = "G";
      this.gridColumnLastAutoDownloadRun.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.gridColumnLastAutoDownloadRun.FieldName = "LastAutoDownloadRun";
      this.gridColumnLastAutoDownloadRun.Name = "gridColumnLastAutoDownloadRun";
      // 
      // gridColumnNextAutoDownloadRun
      // 
      resources.ApplyResources(this.gridColumnNextAutoDownloadRun, "gridColumnNextAutoDownloadRun");
      this.gridColumnNextAutoDownloadRun.DisplayFormat.FormatString = "G";
      this.gridColumnNextAutoDownloadRun.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.gridColumnNextAutoDownloadRun.FieldName = "NextAutoDownloadRun";
      this.gridColumnNextAutoDownloadRun.Name = "gridColumnNextAutoDownloadRun";
      // 
      // gridColumnLastAutoDownloadSuccess
      // 
      resources.ApplyResources(this.gridColumnLastAutoDownloadSuccess, "gridColumnLastAutoDownloadSuccess");
      this.gridColumnLastAutoDownloadSuccess.DisplayFormat.FormatString = "G";
      this.gridColumnLastAutoDownloadSuccess.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.gridColumnLastAutoDownloadSuccess.FieldName = "LastAutoDownloadSuccess";
      this.gridColumnLastAutoDownloadSuccess.Name = "gridColumnLastAutoDownloadSuccess";
      // 
      // repositoryItemTextEdit1
      // 
      resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
      this.repositoryItemTextEdit1.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
      this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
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
      this.layoutControlGroup1.Size = new System.Drawing.Size(789, 486);
      this.layoutControlGroup1.TextVisible = false;
      // 
      // layoutControlItem1
      // 
      this.layoutControlItem1.Control = this.labelControl1;
      resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
      this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new System.Drawing.Size(769, 17);
      this.layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 0);
      this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem1.TextToControlDistance = 0;
      this.layoutControlItem1.TextVisible = false;
      // 
      // layoutControlItem2
      // 
      this.layoutControlItem2.Control = this.gridControlAutoDownload;
      resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
      this.layoutControlItem2.Location = new System.Drawing.Point(0, 17);
      this.layoutControlItem2.Name = "layoutControlItem2";
      this.layoutControlItem2.Size = new System.Drawing.Size(769, 449);
      this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem2.TextToControlDistance = 0;
      this.layoutControlItem2.TextVisible = false;
      // 
      // printingSystem
      // 
      this.printingSystem.Links.AddRange(new object[] {
            this.printableComponentLink1});
      // 
      // printableComponentLink1
      // 
      this.printableComponentLink1.Component = this.gridControlAutoDownload;
      this.printableComponentLink1.ImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printableComponentLink1.ImageCollection.ImageStream")));
      this.printableComponentLink1.Owner = null;
      this.printableComponentLink1.PaperKind = System.Drawing.Printing.PaperKind.A4;
      this.printableComponentLink1.PrintingSystem = this.printingSystem;
      this.printableComponentLink1.PrintingSystemBase = this.printingSystem;
      // 
      // gridColumnsPopupMenu
      // 
      this.gridColumnsPopupMenu.GridView = this.gridViewAutoDownload;
      this.gridColumnsPopupMenu.Name = "gridColumnsPopupMenu";
      resources.ApplyResources(this.gridColumnsPopupMenu, "gridColumnsPopupMenu");
      // 
      // FrameAutoDownload
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.layoutControl1);
      this.Name = "FrameAutoDownload";
      this.Load += new System.EventHandler(this.FrameAutoDownload_Load);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
      this.layoutControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridControlAutoDownload)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridViewAutoDownload)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.printingSystem)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
    #endregion

    #region FrameCommon overrides
    /// <summary>
    /// Gives FrameCommon code access to this frame's grid view.
    /// </summary>
    public override DevExpress.XtraGrid.Views.Grid.GridView gridView
    {
      get { return gridViewAutoDownload; }
    }

    /// <summary>
    /// Edits a new, empty StoredLogger with the flag set to true, where Open passes false. It
    /// returns null, so the caller receives no entity from this frame.
    /// </summary>
    public override Object New()
    {
      StoredLogger storedLogger = new StoredLogger();
      FormAutoDownload.Execute(storedLogger, true);
      gridViewAutoDownload.RefreshData();

      return null;
    }

    /// <summary>
    /// The aEntityID argument is ignored and the focused grid row is used instead. If the focused
    /// handle yields no row, nothing is opened.
    /// </summary>
    public override void Open(Object aEntityID)
    {
      StoredLogger storedLogger = (StoredLogger)gridViewAutoDownload.GetRow(gridViewAutoDownload.FocusedRowHandle);
      if (storedLogger != null)
      {
        FormAutoDownload.Execute(storedLogger, false);
        gridViewAutoDownload.RefreshData();
      }
    }

    public override void Delete(Object aEntityID)
    {
      if (gridViewAutoDownload.SelectedRowsCount > 0)
      {
        if (XtraMessageBox.Show(this, Resources.AreYouSureDeleteLogger, ApplicationInfo.ApplicationName, MessageBoxButtons.YesNo,
            MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
        {
          // The focused handle is saved so that focus can return to the same position after the
          // rows are removed. Example: with five rows and the last one (handle 4) focused,
          // deleting it leaves RowCount 4, so i becomes 3.
          int i = gridViewAutoDownload.FocusedRowHandle;

          // All selected rows are read through their handles before RefreshData, so the handles
          // still refer to the rows that were selected.
          int[] handles = gridViewAutoDownload.GetSelectedRows();
          StoredLogger storedLogger;
          foreach (int h in handles)
          {
            storedLogger = (StoredLogger)gridViewAutoDownload.GetRow(h);
            StoredLoggers.Remove(storedLogger);
          }
          // The list is persisted once, after every selected logger has been removed.
          StoredLoggers.Store();

          gridViewAutoDownload.RefreshData();
          if (i >= gridViewAutoDownload.RowCount)
          {
            i--;
          }
          gridViewAutoDownload.FocusedRowHandle = i;
        }
      }
    }

    public override void PrintPreview()
    {
      PrintingPreview.ExecutePrintPreview(gridControlAutoDownload);
    }

    public override void ExportWysiwyg()
    {
      // EndUpdate sits in finally, so grid updates resume even if the export dialog throws.
      gridControlAutoDownload.BeginUpdate();
      try
      {
        DialogExportGridWysiwyg.Execute(gridViewAutoDownload, "briteno_export");
      }
      finally
      {
        gridControlAutoDownload.EndUpdate();
      }
    }
    #endregion

    #region Public Methods
    public void CopyToClipBoard()
    {
      gridViewAutoDownload.CopyToClipboard();
    }
    #endregion

    #region Private members
    private void gridViewMain_RowClick(object sender, RowClickEventArgs e)
    {
      // Only a left-button double-click counts. Open(null) works because Open takes the focused
      // row rather than its argument.
      if ((e.Button == System.Windows.Forms.MouseButtons.Left) && (e.Clicks >= 2))
      {
        Open(null);
      }
    }

    private void FrameAutoDownload_Load(object sender, EventArgs e)
    {
      // The grid shares the StoredLoggers data source, so the Remove calls in Delete and the edits
      // made through FormAutoDownload appear after RefreshData.
      gridControlAutoDownload.DataSource = StoredLoggers.DataSource;
    }

    private void gridViewAutoDownload_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      // Button is tested as a flag, so any press that includes the right button gets through.
      if ((e.Button & MouseButtons.Right) == 0) { return; }

      GridHitInfo hitInfo = gridViewAutoDownload.CalcHitInfo(e.X, e.Y);
      // Right-clicks on a column header do not open the auto-download menu.
      if (hitInfo.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.Column)
      {
        return;
      }

      // The menu needs screen coordinates, so the grid-relative mouse point is converted first.
      // Focus then goes back to the grid.
      FormBrowse.AutoDownloadPopupMenu.ShowPopup(gridControlAutoDownload.PointToScreen(e.Location));
      gridControlAutoDownload.Focus();
    }

    public void ScheduleNow()
    {
      // Works only on the focused row, like Open, and refreshes the view so that the new schedule
      // values show.
      StoredLogger storedLogger = (StoredLogger)gridViewAutoDownload.GetRow(gridViewAutoDownload.FocusedRowHandle);
      if (storedLogger != null)
      {
        FormAutoDownload.ScheduleNow(storedLogger);
        gridViewAutoDownload.RefreshData();
      }
    }
    #endregion

    public override void LoadSettings()
    {
      base.LoadSettings();
      // These columns are set back to custom sorting after base.LoadSettings runs, so the
      // comparison in gridViewAutoDownload_CustomColumnSort stays in force.
      gridViewAutoDownload.Columns["Area"].SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
      gridViewAutoDownload.Columns["Site"].SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
      gridViewAutoDownload.Columns["Logger"].SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
    }

    private void gridViewAutoDownload_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
    {
      // This handler serves every column with custom sorting, which here means Area, Site and
      // Logger. Values are compared as strings with case ignored, so "abc" sorts before "ABD" and
      // "site" equals "Site". Setting Handled makes the grid use this result.
      e.Result = string.Compare((string)e.Value1, (string)e.Value2, true/*ignorecase*/);
      e.Handled = true;
    }
  }
}
