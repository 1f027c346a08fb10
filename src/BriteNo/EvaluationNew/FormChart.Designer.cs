using System;
using System.Collections.Generic;

namespace BriteNo.EvaluationNew
{
    public partial class FormChart : DevExpress.XtraBars.Ribbon.RibbonForm
    {

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChart));
            this.nChart = new Nevron.Chart.WinForm.NChartControl();
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.applicationMenu = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.popupControlContainerBottom = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.buttonExitApplication = new DevExpress.XtraEditors.SimpleButton();
            this.imageList16 = new System.Windows.Forms.ImageList(this.components);
            this.buttonExit = new DevExpress.XtraEditors.SimpleButton();
            this.barButtonItemFileNew = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOpen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSave = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemClose = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExitProgram = new DevExpress.XtraBars.BarButtonItem();
            this.popupControlContainerRight = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.panelControlRecentFiles = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.barButtonItemSplitHorizontal = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSplitVertical = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemTabView = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemShowChart = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemShowTable = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemShowStat = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCombination = new DevExpress.XtraBars.BarButtonItem();
            this.buttonLeftSmall = new DevExpress.XtraBars.BarButtonItem();
            this.buttonLeftLarge = new DevExpress.XtraBars.BarButtonItem();
            this.buttonLeftPage = new DevExpress.XtraBars.BarButtonItem();
            this.buttonRigthSmall = new DevExpress.XtraBars.BarButtonItem();
            this.buttonRightLarge = new DevExpress.XtraBars.BarButtonItem();
            this.buttonRightPage = new DevExpress.XtraBars.BarButtonItem();
            this.buttonZoomIn = new DevExpress.XtraBars.BarButtonItem();
            this.buttonZoomOut = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemColorsChart = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemChartGrid = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemResolution = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLegend = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLabels = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExportChart = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExportTable = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemActivate2ndTimeAxis = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemChartType = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemMarkerShow = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemMarkerHide = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemMarkerShiftRight = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemMarkerShiftLeft = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemYScale = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemVolumeOverflow = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonPause = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonCurve = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonExit = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCopyTable = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemModemStatus = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemInterface = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAutoDownload = new DevExpress.XtraBars.BarButtonItem();
            this.imageList32 = new System.Windows.Forms.ImageList(this.components);
            this.ribbonPageEvaluation = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupChart = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupShow = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageMore = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupChart1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupMarker = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.clientPanel = new DevExpress.XtraEditors.PanelControl();
            this.tabControlPages = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageGraphics = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageTable = new DevExpress.XtraTab.XtraTabPage();
            this.splitContainerPages = new System.Windows.Forms.SplitContainer();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ribbonPageGroupFile = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItemNew = new DevExpress.XtraBars.BarButtonItem();
            this.timerOnline = new System.Windows.Forms.Timer(this.components);
            this.openFileDialogEvaluation = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialogEvaluation = new System.Windows.Forms.SaveFileDialog();
            this.imageListRecentEvaluations = new DevExpress.Utils.ImageCollection(this.components);
            this.gridColumnsPopupMenu = new SelmeVia.GridColumnsPopupMenu();
            this.popupMenuTable = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainerBottom)).BeginInit();
            this.popupControlContainerBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainerRight)).BeginInit();
            this.popupControlContainerRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlRecentFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).BeginInit();
            this.clientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlPages)).BeginInit();
            this.tabControlPages.SuspendLayout();
            this.splitContainerPages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageListRecentEvaluations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuTable)).BeginInit();
            this.SuspendLayout();
            // 
            // nChart
            // 
            this.nChart.AllowDrop = true;
            this.nChart.AutoRefresh = false;
            this.nChart.BackColor = System.Drawing.SystemColors.Control;
            this.nChart.InputKeys = new System.Windows.Forms.Keys[0];
            resources.ApplyResources(this.nChart, "nChart");
            this.nChart.Name = "nChart";
            this.nChart.State = ((Nevron.Chart.WinForm.NState)(resources.GetObject("nChart.State")));
            this.nChart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.nChart_MouseDown);
            this.nChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.nChart_MouseMove);
            this.nChart.MouseUp += new System.Windows.Forms.MouseEventHandler(this.nChart_MouseUp);
            // 
            // ribbon
            // 
            this.ribbon.ApplicationButtonDropDownControl = this.applicationMenu;
            resources.ApplyResources(this.ribbon, "ribbon");
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Images = this.imageList16;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.barButtonItemSplitHorizontal,
            this.barButtonItemSplitVertical,
            this.barButtonItemTabView,
            this.barButtonItemSave,
            this.barButtonItemSaveAs,
            this.barButtonItemShowChart,
            this.barButtonItemShowTable,
            this.barButtonItemShowStat,
            this.barButtonItemCombination,
            this.buttonLeftSmall,
            this.buttonLeftLarge,
            this.buttonLeftPage,
            this.buttonRigthSmall,
            this.buttonRightLarge,
            this.buttonRightPage,
            this.buttonZoomIn,
            this.buttonZoomOut,
            this.barButtonItemColorsChart,
            this.barButtonItemChartGrid,
            this.barButtonItemResolution,
            this.barButtonItemLegend,
            this.barButtonItemFileNew,
            this.barButtonItemOpen,
            this.barButtonItemLabels,
            this.barButtonItemPrint,
            this.barButtonItemExportChart,
            this.barButtonItemExportTable,
            this.barButtonItemActivate2ndTimeAxis,
            this.barButtonItemChartType,
            this.barButtonItemMarkerShow,
            this.barButtonItemMarkerHide,
            this.barButtonItemMarkerShiftRight,
            this.barButtonItemMarkerShiftLeft,
            this.barButtonItemYScale,
            this.barButtonItemClose,
            this.barButtonItemExitProgram,
            this.barButtonItemVolumeOverflow,
            this.barButtonPause,
            this.barButtonCurve,
            this.barButtonExit,
            this.barButtonItemCopyTable,
            this.barButtonItemModemStatus,
            this.barButtonItemInterface,
            this.barButtonItemAutoDownload});
            this.ribbon.LargeImages = this.imageList32;
            this.ribbon.MaxItemId = 62;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageEvaluation,
            this.ribbonPageMore});
            this.ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.Toolbar.ItemLinks.Add(this.barButtonItemSave);
            this.ribbon.Toolbar.ItemLinks.Add(this.buttonZoomIn);
            this.ribbon.Toolbar.ItemLinks.Add(this.buttonZoomOut);
            this.ribbon.Toolbar.ItemLinks.Add(this.barButtonItemLabels);
            this.ribbon.Toolbar.ItemLinks.Add(this.barButtonItemPrint);
            this.ribbon.MinimizedChanged += new System.EventHandler(this.ribbon_MinimizedChanged);
            // 
            // applicationMenu
            // 
            this.applicationMenu.BottomPaneControlContainer = this.popupControlContainerBottom;
            this.applicationMenu.ItemLinks.Add(this.barButtonItemFileNew);
            this.applicationMenu.ItemLinks.Add(this.barButtonItemOpen);
            this.applicationMenu.ItemLinks.Add(this.barButtonItemSave, true);
            this.applicationMenu.ItemLinks.Add(this.barButtonItemSaveAs);
            this.applicationMenu.ItemLinks.Add(this.barButtonItemClose, true);
            this.applicationMenu.ItemLinks.Add(this.barButtonItemExitProgram);
            this.applicationMenu.Name = "applicationMenu";
            this.applicationMenu.Ribbon = this.ribbon;
            this.applicationMenu.RightPaneControlContainer = this.popupControlContainerRight;
            this.applicationMenu.RightPaneWidth = 300;
            this.applicationMenu.ShowRightPane = true;
            this.applicationMenu.BeforePopup += new System.ComponentModel.CancelEventHandler(this.applicationMenu_BeforePopup);
            // 
            // popupControlContainerBottom
            // 
            this.popupControlContainerBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupControlContainerBottom.Controls.Add(this.buttonExitApplication);
            this.popupControlContainerBottom.Controls.Add(this.buttonExit);
            resources.ApplyResources(this.popupControlContainerBottom, "popupControlContainerBottom");
            this.popupControlContainerBottom.Name = "popupControlContainerBottom";
            this.popupControlContainerBottom.Ribbon = this.ribbon;
            this.popupControlContainerBottom.ShowSizeGrip = true;
            // 
            // buttonExitApplication
            // 
            this.buttonExitApplication.AllowFocus = false;
            this.buttonExitApplication.ImageIndex = 29;
            this.buttonExitApplication.ImageList = this.imageList16;
            resources.ApplyResources(this.buttonExitApplication, "buttonExitApplication");
            this.buttonExitApplication.Name = "buttonExitApplication";
            this.buttonExitApplication.Click += new System.EventHandler(this.buttonExitApplication_Click);
            // 
            // imageList16
            // 
            this.imageList16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList16.ImageStream")));
            this.imageList16.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList16.Images.SetKeyName(0, "save_16.bmp");
            this.imageList16.Images.SetKeyName(1, "new_document_16.bmp");
            this.imageList16.Images.SetKeyName(2, "open_document_16.bmp");
            this.imageList16.Images.SetKeyName(3, "indexes16.bmp");
            this.imageList16.Images.SetKeyName(4, "statistics_16.bmp");
            this.imageList16.Images.SetKeyName(5, "colour_wheel_16_h.bmp");
            this.imageList16.Images.SetKeyName(6, "mdi_tilehztl_16.bmp");
            this.imageList16.Images.SetKeyName(7, "mdi_tilevert_16.bmp");
            this.imageList16.Images.SetKeyName(8, "zoomin_16.bmp");
            this.imageList16.Images.SetKeyName(9, "zoomout_16.bmp");
            this.imageList16.Images.SetKeyName(10, "mdi_cascade_16.bmp");
            this.imageList16.Images.SetKeyName(11, "ruler_16.bmp");
            this.imageList16.Images.SetKeyName(12, "undo_16.bmp");
            this.imageList16.Images.SetKeyName(13, "table16.bmp");
            this.imageList16.Images.SetKeyName(14, "properties_16.bmp");
            this.imageList16.Images.SetKeyName(15, "colour_16.bmp");
            this.imageList16.Images.SetKeyName(16, "list_16.bmp");
            this.imageList16.Images.SetKeyName(17, "show_grid.bmp");
            this.imageList16.Images.SetKeyName(18, "edit_16.bmp");
            this.imageList16.Images.SetKeyName(19, "print_16.bmp");
            this.imageList16.Images.SetKeyName(20, "export_data16.bmp");
            this.imageList16.Images.SetKeyName(21, "graph_bar_16.bmp");
            this.imageList16.Images.SetKeyName(22, "symbol_char68_green_16.bmp");
            this.imageList16.Images.SetKeyName(23, "symbol_char83_green_16.bmp");
            this.imageList16.Images.SetKeyName(24, "marker_vertical_16.bmp");
            this.imageList16.Images.SetKeyName(25, "marker_vertical_hide_16.bmp");
            this.imageList16.Images.SetKeyName(26, "marker_vertical_left_16.bmp");
            this.imageList16.Images.SetKeyName(27, "marker_vertical_right_16.bmp");
            this.imageList16.Images.SetKeyName(28, "close_window_16.bmp");
            this.imageList16.Images.SetKeyName(29, "exit_16.bmp");
            this.imageList16.Images.SetKeyName(30, "export_16.bmp");
            this.imageList16.Images.SetKeyName(31, "media_play_pause_resume.png");
            this.imageList16.Images.SetKeyName(32, "graph_line_16.bmp");
            this.imageList16.Images.SetKeyName(33, "defer_16.bmp");
            this.imageList16.Images.SetKeyName(34, "copy_clipboard_16.bmp");
            this.imageList16.Images.SetKeyName(35, "media_pause.png");
            this.imageList16.Images.SetKeyName(36, "CDLWin download 16x16.bmp");
            this.imageList16.Images.SetKeyName(37, "CDLWin download 16x16 disabled.bmp");
            this.imageList16.Images.SetKeyName(38, "connect16.bmp");
            this.imageList16.Images.SetKeyName(39, "disconnect16_d.bmp");
            this.imageList16.Images.SetKeyName(40, "graph1_bar_16.bmp");
            // 
            // buttonExit
            // 
            this.buttonExit.AllowFocus = false;
            this.buttonExit.ImageIndex = 28;
            this.buttonExit.ImageList = this.imageList16;
            resources.ApplyResources(this.buttonExit, "buttonExit");
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // barButtonItemFileNew
            // 
            resources.ApplyResources(this.barButtonItemFileNew, "barButtonItemFileNew");
            this.barButtonItemFileNew.Id = 29;
            this.barButtonItemFileNew.ImageIndex = 1;
            this.barButtonItemFileNew.LargeImageIndex = 1;
            this.barButtonItemFileNew.Name = "barButtonItemFileNew";
            this.barButtonItemFileNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemFileNew_ItemClick);
            // 
            // barButtonItemOpen
            // 
            resources.ApplyResources(this.barButtonItemOpen, "barButtonItemOpen");
            this.barButtonItemOpen.Id = 30;
            this.barButtonItemOpen.ImageIndex = 2;
            this.barButtonItemOpen.LargeImageIndex = 2;
            this.barButtonItemOpen.Name = "barButtonItemOpen";
            this.barButtonItemOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOpen_ItemClick);
            // 
            // barButtonItemSave
            // 
            resources.ApplyResources(this.barButtonItemSave, "barButtonItemSave");
            this.barButtonItemSave.Id = 4;
            this.barButtonItemSave.ImageIndex = 0;
            this.barButtonItemSave.LargeImageIndex = 0;
            this.barButtonItemSave.Name = "barButtonItemSave";
            this.barButtonItemSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSave_ItemClick);
            // 
            // barButtonItemSaveAs
            // 
            resources.ApplyResources(this.barButtonItemSaveAs, "barButtonItemSaveAs");
            this.barButtonItemSaveAs.Id = 5;
            this.barButtonItemSaveAs.Name = "barButtonItemSaveAs";
            this.barButtonItemSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSaveAs_ItemClick);
            // 
            // barButtonItemClose
            // 
            resources.ApplyResources(this.barButtonItemClose, "barButtonItemClose");
            this.barButtonItemClose.Id = 46;
            this.barButtonItemClose.ImageIndex = 28;
            this.barButtonItemClose.LargeImageIndex = 28;
            this.barButtonItemClose.Name = "barButtonItemClose";
            this.barButtonItemClose.Tag = "Keep";
            this.barButtonItemClose.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemClose_ItemClick);
            // 
            // barButtonItemExitProgram
            // 
            resources.ApplyResources(this.barButtonItemExitProgram, "barButtonItemExitProgram");
            this.barButtonItemExitProgram.Id = 47;
            this.barButtonItemExitProgram.ImageIndex = 29;
            this.barButtonItemExitProgram.LargeImageIndex = 29;
            this.barButtonItemExitProgram.Name = "barButtonItemExitProgram";
            this.barButtonItemExitProgram.Tag = "Keep";
            this.barButtonItemExitProgram.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemExitProgram.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExit_ItemClick);
            // 
            // popupControlContainerRight
            // 
            resources.ApplyResources(this.popupControlContainerRight, "popupControlContainerRight");
            this.popupControlContainerRight.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupControlContainerRight.Controls.Add(this.panelControlRecentFiles);
            this.popupControlContainerRight.Controls.Add(this.labelControl1);
            this.popupControlContainerRight.Controls.Add(this.panelControl1);
            this.popupControlContainerRight.Name = "popupControlContainerRight";
            this.popupControlContainerRight.Ribbon = this.ribbon;
            // 
            // panelControlRecentFiles
            // 
            this.panelControlRecentFiles.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.panelControlRecentFiles, "panelControlRecentFiles");
            this.panelControlRecentFiles.Name = "panelControlRecentFiles";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            this.labelControl1.LineVisible = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // barButtonItemSplitHorizontal
            // 
            resources.ApplyResources(this.barButtonItemSplitHorizontal, "barButtonItemSplitHorizontal");
            this.barButtonItemSplitHorizontal.Id = 1;
            this.barButtonItemSplitHorizontal.ImageIndex = 6;
            this.barButtonItemSplitHorizontal.LargeImageIndex = 6;
            this.barButtonItemSplitHorizontal.Name = "barButtonItemSplitHorizontal";
            this.barButtonItemSplitHorizontal.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.barButtonItemSplitHorizontal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSplitHorizontal_ItemClick);
            // 
            // barButtonItemSplitVertical
            // 
            resources.ApplyResources(this.barButtonItemSplitVertical, "barButtonItemSplitVertical");
            this.barButtonItemSplitVertical.Id = 2;
            this.barButtonItemSplitVertical.ImageIndex = 7;
            this.barButtonItemSplitVertical.LargeImageIndex = 7;
            this.barButtonItemSplitVertical.Name = "barButtonItemSplitVertical";
            this.barButtonItemSplitVertical.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.barButtonItemSplitVertical.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSplitVertical_ItemClick);
            // 
            // barButtonItemTabView
            // 
            resources.ApplyResources(this.barButtonItemTabView, "barButtonItemTabView");
            this.barButtonItemTabView.Enabled = false;
            this.barButtonItemTabView.Id = 3;
            this.barButtonItemTabView.ImageIndex = 10;
            this.barButtonItemTabView.LargeImageIndex = 10;
            this.barButtonItemTabView.Name = "barButtonItemTabView";
            this.barButtonItemTabView.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.barButtonItemTabView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemTabView_ItemClick);
            // 
            // barButtonItemShowChart
            // 
            resources.ApplyResources(this.barButtonItemShowChart, "barButtonItemShowChart");
            this.barButtonItemShowChart.Id = 8;
            this.barButtonItemShowChart.ImageIndex = 4;
            this.barButtonItemShowChart.Name = "barButtonItemShowChart";
            this.barButtonItemShowChart.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.barButtonItemShowChart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemShowChart_ItemClick);
            // 
            // barButtonItemShowTable
            // 
            resources.ApplyResources(this.barButtonItemShowTable, "barButtonItemShowTable");
            this.barButtonItemShowTable.Id = 9;
            this.barButtonItemShowTable.ImageIndex = 13;
            this.barButtonItemShowTable.Name = "barButtonItemShowTable";
            this.barButtonItemShowTable.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.barButtonItemShowTable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemShowTable_ItemClick);
            // 
            // barButtonItemShowStat
            // 
            this.barButtonItemShowStat.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barButtonItemShowStat, "barButtonItemShowStat");
            this.barButtonItemShowStat.Id = 10;
            this.barButtonItemShowStat.ImageIndex = 3;
            this.barButtonItemShowStat.Name = "barButtonItemShowStat";
            this.barButtonItemShowStat.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.barButtonItemShowStat.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemShowStat_DownChanged);
            // 
            // barButtonItemCombination
            // 
            resources.ApplyResources(this.barButtonItemCombination, "barButtonItemCombination");
            this.barButtonItemCombination.Id = 11;
            this.barButtonItemCombination.ImageIndex = 14;
            this.barButtonItemCombination.LargeImageIndex = 14;
            this.barButtonItemCombination.Name = "barButtonItemCombination";
            this.barButtonItemCombination.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.barButtonItemCombination.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCombination_ItemClick);
            // 
            // buttonLeftSmall
            // 
            resources.ApplyResources(this.buttonLeftSmall, "buttonLeftSmall");
            this.buttonLeftSmall.Id = 12;
            this.buttonLeftSmall.Name = "buttonLeftSmall";
            this.buttonLeftSmall.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.buttonLeftSmall.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonLeftSmall_ItemClick);
            // 
            // buttonLeftLarge
            // 
            resources.ApplyResources(this.buttonLeftLarge, "buttonLeftLarge");
            this.buttonLeftLarge.Id = 13;
            this.buttonLeftLarge.Name = "buttonLeftLarge";
            this.buttonLeftLarge.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.buttonLeftLarge.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonLeftLarge_ItemClick);
            // 
            // buttonLeftPage
            // 
            resources.ApplyResources(this.buttonLeftPage, "buttonLeftPage");
            this.buttonLeftPage.Id = 14;
            this.buttonLeftPage.Name = "buttonLeftPage";
            this.buttonLeftPage.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.buttonLeftPage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonLeftPage_ItemClick);
            // 
            // buttonRigthSmall
            // 
            resources.ApplyResources(this.buttonRigthSmall, "buttonRigthSmall");
            this.buttonRigthSmall.Id = 15;
            this.buttonRigthSmall.Name = "buttonRigthSmall";
            this.buttonRigthSmall.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.buttonRigthSmall.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonRigthSmall_ItemClick);
            // 
            // buttonRightLarge
            // 
            resources.ApplyResources(this.buttonRightLarge, "buttonRightLarge");
            this.buttonRightLarge.Id = 16;
            this.buttonRightLarge.Name = "buttonRightLarge";
            this.buttonRightLarge.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.buttonRightLarge.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonRightLarge_ItemClick);
            // 
            // buttonRightPage
            // 
            resources.ApplyResources(this.buttonRightPage, "buttonRightPage");
            this.buttonRightPage.Id = 17;
            this.buttonRightPage.Name = "buttonRightPage";
            this.buttonRightPage.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.buttonRightPage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonRightPage_ItemClick);
            // 
            // buttonZoomIn
            // 
            this.buttonZoomIn.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.buttonZoomIn, "buttonZoomIn");
            this.buttonZoomIn.Id = 18;
            this.buttonZoomIn.ImageIndex = 8;
            this.buttonZoomIn.LargeImageIndex = 8;
            this.buttonZoomIn.Name = "buttonZoomIn";
            this.buttonZoomIn.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonZoomIn_DownChanged);
            // 
            // buttonZoomOut
            // 
            resources.ApplyResources(this.buttonZoomOut, "buttonZoomOut");
            this.buttonZoomOut.Id = 19;
            this.buttonZoomOut.ImageIndex = 9;
            this.buttonZoomOut.LargeImageIndex = 9;
            this.buttonZoomOut.Name = "buttonZoomOut";
            this.buttonZoomOut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonZoomOut_ItemClick);
            // 
            // barButtonItemColorsChart
            // 
            resources.ApplyResources(this.barButtonItemColorsChart, "barButtonItemColorsChart");
            this.barButtonItemColorsChart.Id = 21;
            this.barButtonItemColorsChart.ImageIndex = 15;
            this.barButtonItemColorsChart.LargeImageIndexDisabled = 15;
            this.barButtonItemColorsChart.Name = "barButtonItemColorsChart";
            this.barButtonItemColorsChart.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.barButtonItemColorsChart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemColorsChart_ItemClick);
            // 
            // barButtonItemChartGrid
            // 
            resources.ApplyResources(this.barButtonItemChartGrid, "barButtonItemChartGrid");
            this.barButtonItemChartGrid.Id = 23;
            this.barButtonItemChartGrid.ImageIndex = 17;
            this.barButtonItemChartGrid.LargeImageIndex = 17;
            this.barButtonItemChartGrid.Name = "barButtonItemChartGrid";
            this.barButtonItemChartGrid.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.barButtonItemChartGrid.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemChartGrid_ItemClick);
            // 
            // barButtonItemResolution
            // 
            resources.ApplyResources(this.barButtonItemResolution, "barButtonItemResolution");
            this.barButtonItemResolution.Id = 24;
            this.barButtonItemResolution.ImageIndex = 11;
            this.barButtonItemResolution.LargeImageIndex = 11;
            this.barButtonItemResolution.Name = "barButtonItemResolution";
            this.barButtonItemResolution.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.barButtonItemResolution.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemResolution_ItemClick);
            // 
            // barButtonItemLegend
            // 
            this.barButtonItemLegend.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barButtonItemLegend, "barButtonItemLegend");
            this.barButtonItemLegend.Id = 25;
            this.barButtonItemLegend.ImageIndex = 16;
            this.barButtonItemLegend.LargeImageIndex = 16;
            this.barButtonItemLegend.Name = "barButtonItemLegend";
            this.barButtonItemLegend.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.barButtonItemLegend.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLegend_DownChanged);
            // 
            // barButtonItemLabels
            // 
            resources.ApplyResources(this.barButtonItemLabels, "barButtonItemLabels");
            this.barButtonItemLabels.Id = 31;
            this.barButtonItemLabels.ImageIndex = 18;
            this.barButtonItemLabels.LargeImageIndex = 18;
            this.barButtonItemLabels.Name = "barButtonItemLabels";
            this.barButtonItemLabels.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.barButtonItemLabels.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLabels_ItemClick);
            // 
            // barButtonItemPrint
            // 
            resources.ApplyResources(this.barButtonItemPrint, "barButtonItemPrint");
            this.barButtonItemPrint.Id = 32;
            this.barButtonItemPrint.ImageIndex = 19;
            this.barButtonItemPrint.LargeImageIndex = 19;
            this.barButtonItemPrint.Name = "barButtonItemPrint";
            this.barButtonItemPrint.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.barButtonItemPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPrint_ItemClick);
            // 
            // barButtonItemExportChart
            // 
            resources.ApplyResources(this.barButtonItemExportChart, "barButtonItemExportChart");
            this.barButtonItemExportChart.Id = 33;
            this.barButtonItemExportChart.ImageIndex = 30;
            this.barButtonItemExportChart.LargeImageIndex = 30;
            this.barButtonItemExportChart.Name = "barButtonItemExportChart";
            this.barButtonItemExportChart.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.barButtonItemExportChart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExportChart_ItemClick);
            // 
            // barButtonItemExportTable
            // 
            resources.ApplyResources(this.barButtonItemExportTable, "barButtonItemExportTable");
            this.barButtonItemExportTable.Id = 34;
            this.barButtonItemExportTable.ImageIndex = 20;
            this.barButtonItemExportTable.LargeImageIndex = 20;
            this.barButtonItemExportTable.Name = "barButtonItemExportTable";
            this.barButtonItemExportTable.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.barButtonItemExportTable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExportTable_ItemClick);
            // 
            // barButtonItemActivate2ndTimeAxis
            // 
            this.barButtonItemActivate2ndTimeAxis.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barButtonItemActivate2ndTimeAxis, "barButtonItemActivate2ndTimeAxis");
            this.barButtonItemActivate2ndTimeAxis.Id = 38;
            this.barButtonItemActivate2ndTimeAxis.ImageIndex = 22;
            this.barButtonItemActivate2ndTimeAxis.LargeImageIndex = 22;
            this.barButtonItemActivate2ndTimeAxis.Name = "barButtonItemActivate2ndTimeAxis";
            this.barButtonItemActivate2ndTimeAxis.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.barButtonItemActivate2ndTimeAxis.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemActivate2ndTimeAxis_DownChanged);
            // 
            // barButtonItemChartType
            // 
            resources.ApplyResources(this.barButtonItemChartType, "barButtonItemChartType");
            this.barButtonItemChartType.Id = 39;
            this.barButtonItemChartType.ImageIndex = 21;
            this.barButtonItemChartType.LargeImageIndex = 21;
            this.barButtonItemChartType.Name = "barButtonItemChartType";
            this.barButtonItemChartType.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItemChartType.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemChartType_ItemClick);
            // 
            // barButtonItemMarkerShow
            // 
            this.barButtonItemMarkerShow.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barButtonItemMarkerShow, "barButtonItemMarkerShow");
            this.barButtonItemMarkerShow.Id = 41;
            this.barButtonItemMarkerShow.ImageIndex = 24;
            this.barButtonItemMarkerShow.LargeImageIndex = 24;
            this.barButtonItemMarkerShow.Name = "barButtonItemMarkerShow";
            this.barButtonItemMarkerShow.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItemMarkerShow.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMarkerShow_DownChanged);
            // 
            // barButtonItemMarkerHide
            // 
            resources.ApplyResources(this.barButtonItemMarkerHide, "barButtonItemMarkerHide");
            this.barButtonItemMarkerHide.Id = 42;
            this.barButtonItemMarkerHide.ImageIndex = 25;
            this.barButtonItemMarkerHide.LargeImageIndex = 25;
            this.barButtonItemMarkerHide.Name = "barButtonItemMarkerHide";
            this.barButtonItemMarkerHide.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.barButtonItemMarkerHide.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMarkerHide_ItemClick);
            // 
            // barButtonItemMarkerShiftRight
            // 
            resources.ApplyResources(this.barButtonItemMarkerShiftRight, "barButtonItemMarkerShiftRight");
            this.barButtonItemMarkerShiftRight.Id = 43;
            this.barButtonItemMarkerShiftRight.ImageIndex = 27;
            this.barButtonItemMarkerShiftRight.LargeImageIndex = 27;
            this.barButtonItemMarkerShiftRight.Name = "barButtonItemMarkerShiftRight";
            this.barButtonItemMarkerShiftRight.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.barButtonItemMarkerShiftRight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMarkerShiftRight_ItemClick);
            // 
            // barButtonItemMarkerShiftLeft
            // 
            resources.ApplyResources(this.barButtonItemMarkerShiftLeft, "barButtonItemMarkerShiftLeft");
            this.barButtonItemMarkerShiftLeft.Id = 44;
            this.barButtonItemMarkerShiftLeft.ImageIndex = 26;
            this.barButtonItemMarkerShiftLeft.LargeImageIndex = 26;
            this.barButtonItemMarkerShiftLeft.Name = "barButtonItemMarkerShiftLeft";
            this.barButtonItemMarkerShiftLeft.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.barButtonItemMarkerShiftLeft.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMarkerShiftLeft_ItemClick);
            // 
            // barButtonItemYScale
            // 
            resources.ApplyResources(this.barButtonItemYScale, "barButtonItemYScale");
            this.barButtonItemYScale.Id = 45;
            this.barButtonItemYScale.ImageIndex = 11;
            this.barButtonItemYScale.LargeImageIndex = 11;
            this.barButtonItemYScale.Name = "barButtonItemYScale";
            this.barButtonItemYScale.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.barButtonItemYScale.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemYScale_ItemClick);
            // 
            // barButtonItemVolumeOverflow
            // 
            resources.ApplyResources(this.barButtonItemVolumeOverflow, "barButtonItemVolumeOverflow");
            this.barButtonItemVolumeOverflow.Id = 48;
            this.barButtonItemVolumeOverflow.ImageIndex = 40;
            this.barButtonItemVolumeOverflow.LargeImageIndex = 40;
            this.barButtonItemVolumeOverflow.Name = "barButtonItemVolumeOverflow";
            this.barButtonItemVolumeOverflow.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.barButtonItemVolumeOverflow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemVolumeOverflow_ItemClick);
            // 
            // barButtonPause
            // 
            this.barButtonPause.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barButtonPause, "barButtonPause");
            this.barButtonPause.Id = 49;
            this.barButtonPause.ImageIndex = 35;
            this.barButtonPause.LargeImageIndex = 35;
            this.barButtonPause.Name = "barButtonPause";
            this.barButtonPause.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonPause.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonPause_DownChanged);
            // 
            // barButtonCurve
            // 
            resources.ApplyResources(this.barButtonCurve, "barButtonCurve");
            this.barButtonCurve.Id = 50;
            this.barButtonCurve.ImageIndex = 32;
            this.barButtonCurve.LargeImageIndex = 32;
            this.barButtonCurve.Name = "barButtonCurve";
            this.barButtonCurve.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonCurve.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCurve_ItemClick);
            // 
            // barButtonExit
            // 
            resources.ApplyResources(this.barButtonExit, "barButtonExit");
            this.barButtonExit.Id = 56;
            this.barButtonExit.ImageIndex = 28;
            this.barButtonExit.LargeImageIndex = 28;
            this.barButtonExit.Name = "barButtonExit";
            this.barButtonExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemClose_ItemClick);
            // 
            // barButtonItemCopyTable
            // 
            resources.ApplyResources(this.barButtonItemCopyTable, "barButtonItemCopyTable");
            this.barButtonItemCopyTable.Id = 57;
            this.barButtonItemCopyTable.ImageIndex = 34;
            this.barButtonItemCopyTable.LargeImageIndex = 34;
            this.barButtonItemCopyTable.Name = "barButtonItemCopyTable";
            this.barButtonItemCopyTable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCopyGrid_ItemClick);
            // 
            // barButtonItemModemStatus
            // 
            resources.ApplyResources(this.barButtonItemModemStatus, "barButtonItemModemStatus");
            this.barButtonItemModemStatus.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItemModemStatus.Id = 59;
            this.barButtonItemModemStatus.ImageIndex = 39;
            this.barButtonItemModemStatus.LargeImageIndex = 39;
            this.barButtonItemModemStatus.Name = "barButtonItemModemStatus";
            // 
            // barButtonItemInterface
            // 
            resources.ApplyResources(this.barButtonItemInterface, "barButtonItemInterface");
            this.barButtonItemInterface.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItemInterface.Id = 60;
            this.barButtonItemInterface.ImageIndex = 39;
            this.barButtonItemInterface.LargeImageIndex = 39;
            this.barButtonItemInterface.Name = "barButtonItemInterface";
            this.barButtonItemInterface.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemInterface_ItemClick);
            // 
            // barButtonItemAutoDownload
            // 
            resources.ApplyResources(this.barButtonItemAutoDownload, "barButtonItemAutoDownload");
            this.barButtonItemAutoDownload.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItemAutoDownload.Id = 61;
            this.barButtonItemAutoDownload.ImageIndex = 37;
            this.barButtonItemAutoDownload.LargeImageIndex = 37;
            this.barButtonItemAutoDownload.Name = "barButtonItemAutoDownload";
            // 
            // imageList32
            // 
            this.imageList32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList32.ImageStream")));
            this.imageList32.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList32.Images.SetKeyName(0, "save_32.bmp");
            this.imageList32.Images.SetKeyName(1, "new_document_32.bmp");
            this.imageList32.Images.SetKeyName(2, "open_document_32.bmp");
            this.imageList32.Images.SetKeyName(3, "indexes_32.bmp");
            this.imageList32.Images.SetKeyName(4, "statistics_32.bmp");
            this.imageList32.Images.SetKeyName(5, "colour_wheel_32.bmp");
            this.imageList32.Images.SetKeyName(6, "mdi_tilehztl_32.bmp");
            this.imageList32.Images.SetKeyName(7, "mdi_tilevert_32.bmp");
            this.imageList32.Images.SetKeyName(8, "zoomin_32.bmp");
            this.imageList32.Images.SetKeyName(9, "zoomout_32.bmp");
            this.imageList32.Images.SetKeyName(10, "mdi_cascade_32.bmp");
            this.imageList32.Images.SetKeyName(11, "ruler_32.bmp");
            this.imageList32.Images.SetKeyName(12, "undo_32.bmp");
            this.imageList32.Images.SetKeyName(13, "table32.bmp");
            this.imageList32.Images.SetKeyName(14, "properties_32.bmp");
            this.imageList32.Images.SetKeyName(15, "colour_32.bmp");
            this.imageList32.Images.SetKeyName(16, "list_32.bmp");
            this.imageList32.Images.SetKeyName(17, "show_grid32.bmp");
            this.imageList32.Images.SetKeyName(18, "edit_32.bmp");
            this.imageList32.Images.SetKeyName(19, "print_32.bmp");
            this.imageList32.Images.SetKeyName(20, "export_data_32.bmp");
            this.imageList32.Images.SetKeyName(21, "graph_bar_32.bmp");
            this.imageList32.Images.SetKeyName(22, "symbol_char68_green_32.bmp");
            this.imageList32.Images.SetKeyName(23, "symbol_char83_green_32.bmp");
            this.imageList32.Images.SetKeyName(24, "marker_vertical_32.bmp");
            this.imageList32.Images.SetKeyName(25, "marker_vertical_hide_32.bmp");
            this.imageList32.Images.SetKeyName(26, "marker_vertical_left_32.bmp");
            this.imageList32.Images.SetKeyName(27, "marker_vertical_right_32.bmp");
            this.imageList32.Images.SetKeyName(28, "close_window_32.bmp");
            this.imageList32.Images.SetKeyName(29, "exit_32.bmp");
            this.imageList32.Images.SetKeyName(30, "export_32.bmp");
            this.imageList32.Images.SetKeyName(31, "media_play_pause_resume_32x32.png");
            this.imageList32.Images.SetKeyName(32, "graph_line_32.bmp");
            this.imageList32.Images.SetKeyName(33, "defer_32.bmp");
            this.imageList32.Images.SetKeyName(34, "copy_clipboard_32.bmp");
            this.imageList32.Images.SetKeyName(35, "media_pause_32.png");
            this.imageList32.Images.SetKeyName(36, "CDLWin download 32x32.bmp");
            this.imageList32.Images.SetKeyName(37, "CDLWin download disabled 32x32.bmp");
            this.imageList32.Images.SetKeyName(38, "connect32.bmp");
            this.imageList32.Images.SetKeyName(39, "disconnect32_d.bmp");
            this.imageList32.Images.SetKeyName(40, "graph_bar1_32.bmp");
            // 
            // ribbonPageEvaluation
            // 
            this.ribbonPageEvaluation.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupChart,
            this.ribbonPageGroupShow});
            this.ribbonPageEvaluation.Name = "ribbonPageEvaluation";
            resources.ApplyResources(this.ribbonPageEvaluation, "ribbonPageEvaluation");
            // 
            // ribbonPageGroupChart
            // 
            this.ribbonPageGroupChart.ItemLinks.Add(this.barButtonPause);
            this.ribbonPageGroupChart.ItemLinks.Add(this.buttonZoomIn);
            this.ribbonPageGroupChart.ItemLinks.Add(this.buttonZoomOut);
            this.ribbonPageGroupChart.ItemLinks.Add(this.buttonLeftSmall);
            this.ribbonPageGroupChart.ItemLinks.Add(this.buttonLeftLarge);
            this.ribbonPageGroupChart.ItemLinks.Add(this.buttonLeftPage);
            this.ribbonPageGroupChart.ItemLinks.Add(this.buttonRigthSmall);
            this.ribbonPageGroupChart.ItemLinks.Add(this.buttonRightLarge);
            this.ribbonPageGroupChart.ItemLinks.Add(this.buttonRightPage);
            this.ribbonPageGroupChart.ItemLinks.Add(this.barButtonItemColorsChart);
            this.ribbonPageGroupChart.ItemLinks.Add(this.barButtonItemChartGrid);
            this.ribbonPageGroupChart.ItemLinks.Add(this.barButtonItemResolution);
            this.ribbonPageGroupChart.ItemLinks.Add(this.barButtonItemPrint);
            this.ribbonPageGroupChart.ItemLinks.Add(this.barButtonItemExportChart);
            this.ribbonPageGroupChart.ItemLinks.Add(this.barButtonItemExportTable);
            resources.ApplyResources(this.ribbonPageGroupChart, "ribbonPageGroupChart");
            this.ribbonPageGroupChart.Name = "ribbonPageGroupChart";
            this.ribbonPageGroupChart.ShowCaptionButton = false;
            // 
            // ribbonPageGroupShow
            // 
            this.ribbonPageGroupShow.ItemLinks.Add(this.barButtonItemShowChart);
            this.ribbonPageGroupShow.ItemLinks.Add(this.barButtonItemShowTable);
            this.ribbonPageGroupShow.ItemLinks.Add(this.barButtonItemCombination);
            this.ribbonPageGroupShow.ItemLinks.Add(this.barButtonItemLegend);
            this.ribbonPageGroupShow.ItemLinks.Add(this.barButtonItemShowStat);
            this.ribbonPageGroupShow.ItemLinks.Add(this.barButtonItemLabels);
            this.ribbonPageGroupShow.ItemLinks.Add(this.barButtonItemSplitVertical);
            this.ribbonPageGroupShow.ItemLinks.Add(this.barButtonItemSplitHorizontal);
            this.ribbonPageGroupShow.ItemLinks.Add(this.barButtonItemTabView);
            resources.ApplyResources(this.ribbonPageGroupShow, "ribbonPageGroupShow");
            this.ribbonPageGroupShow.Name = "ribbonPageGroupShow";
            this.ribbonPageGroupShow.ShowCaptionButton = false;
            // 
            // ribbonPageMore
            // 
            this.ribbonPageMore.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupChart1,
            this.ribbonPageGroupMarker});
            this.ribbonPageMore.Name = "ribbonPageMore";
            resources.ApplyResources(this.ribbonPageMore, "ribbonPageMore");
            // 
            // ribbonPageGroupChart1
            // 
            this.ribbonPageGroupChart1.ItemLinks.Add(this.barButtonCurve);
            this.ribbonPageGroupChart1.ItemLinks.Add(this.barButtonItemChartType);
            this.ribbonPageGroupChart1.ItemLinks.Add(this.barButtonItemYScale);
            this.ribbonPageGroupChart1.ItemLinks.Add(this.barButtonItemActivate2ndTimeAxis);
            this.ribbonPageGroupChart1.ItemLinks.Add(this.barButtonItemVolumeOverflow);
            resources.ApplyResources(this.ribbonPageGroupChart1, "ribbonPageGroupChart1");
            this.ribbonPageGroupChart1.Name = "ribbonPageGroupChart1";
            this.ribbonPageGroupChart1.ShowCaptionButton = false;
            // 
            // ribbonPageGroupMarker
            // 
            this.ribbonPageGroupMarker.ItemLinks.Add(this.barButtonItemMarkerShow);
            this.ribbonPageGroupMarker.ItemLinks.Add(this.barButtonItemMarkerHide);
            this.ribbonPageGroupMarker.ItemLinks.Add(this.barButtonItemMarkerShiftLeft);
            this.ribbonPageGroupMarker.ItemLinks.Add(this.barButtonItemMarkerShiftRight);
            resources.ApplyResources(this.ribbonPageGroupMarker, "ribbonPageGroupMarker");
            this.ribbonPageGroupMarker.Name = "ribbonPageGroupMarker";
            this.ribbonPageGroupMarker.ShowCaptionButton = false;
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.barButtonItemAutoDownload);
            this.ribbonStatusBar.ItemLinks.Add(this.barButtonItemModemStatus);
            this.ribbonStatusBar.ItemLinks.Add(this.barButtonItemInterface);
            resources.ApplyResources(this.ribbonStatusBar, "ribbonStatusBar");
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            // 
            // clientPanel
            // 
            this.clientPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.clientPanel.Controls.Add(this.tabControlPages);
            this.clientPanel.Controls.Add(this.splitContainerPages);
            this.clientPanel.Controls.Add(this.gridControl);
            this.clientPanel.Controls.Add(this.popupControlContainerBottom);
            this.clientPanel.Controls.Add(this.popupControlContainerRight);
            this.clientPanel.Controls.Add(this.nChart);
            resources.ApplyResources(this.clientPanel, "clientPanel");
            this.clientPanel.Name = "clientPanel";
            // 
            // tabControlPages
            // 
            resources.ApplyResources(this.tabControlPages, "tabControlPages");
            this.tabControlPages.Name = "tabControlPages";
            this.tabControlPages.SelectedTabPage = this.tabPageGraphics;
            this.tabControlPages.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageGraphics,
            this.tabPageTable});
            this.tabControlPages.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // tabPageGraphics
            // 
            this.tabPageGraphics.Name = "tabPageGraphics";
            resources.ApplyResources(this.tabPageGraphics, "tabPageGraphics");
            this.tabPageGraphics.Paint += new System.Windows.Forms.PaintEventHandler(this.xtraTabPage1_Paint);
            // 
            // tabPageTable
            // 
            this.tabPageTable.Name = "tabPageTable";
            resources.ApplyResources(this.tabPageTable, "tabPageTable");
            // 
            // splitContainerPages
            // 
            resources.ApplyResources(this.splitContainerPages, "splitContainerPages");
            this.splitContainerPages.Name = "splitContainerPages";
            this.splitContainerPages.VisibleChanged += new System.EventHandler(this.splitContainerPages_VisibleChanged);
            this.splitContainerPages.MouseUp += new System.Windows.Forms.MouseEventHandler(this.splitContainerPages_MouseUp);
            // 
            // gridControl
            // 
            this.gridControl.EmbeddedNavigator.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("gridControl.EmbeddedNavigator.Margin")));
            resources.ApplyResources(this.gridControl, "gridControl");
            this.gridControl.MainView = this.gridView;
            this.gridControl.MenuManager = this.ribbon;
            this.gridControl.Name = "gridControl";
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.ColumnPanelRowHeight = 40;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1});
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsView.ColumnAutoWidth = false;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridView_RowClick);
            this.gridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView_CustomColumnDisplayText);
            this.gridView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridView_KeyUp);
            this.gridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseUp);
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.Name = "gridColumn1";
            // 
            // ribbonPageGroupFile
            // 
            this.ribbonPageGroupFile.Name = "ribbonPageGroupFile";
            resources.ApplyResources(this.ribbonPageGroupFile, "ribbonPageGroupFile");
            // 
            // barButtonItemNew
            // 
            resources.ApplyResources(this.barButtonItemNew, "barButtonItemNew");
            this.barButtonItemNew.Id = 6;
            this.barButtonItemNew.ImageIndex = 1;
            this.barButtonItemNew.LargeImageIndex = 1;
            this.barButtonItemNew.Name = "barButtonItemNew";
            // 
            // openFileDialogEvaluation
            // 
            resources.ApplyResources(this.openFileDialogEvaluation, "openFileDialogEvaluation");
            // 
            // saveFileDialogEvaluation
            // 
            this.saveFileDialogEvaluation.DefaultExt = "xml";
            resources.ApplyResources(this.saveFileDialogEvaluation, "saveFileDialogEvaluation");
            // 
            // imageListRecentEvaluations
            // 
            resources.ApplyResources(this.imageListRecentEvaluations, "imageListRecentEvaluations");
            this.imageListRecentEvaluations.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageListRecentEvaluations.ImageStream")));
            // 
            // gridColumnsPopupMenu
            // 
            this.gridColumnsPopupMenu.GridView = this.gridView;
            this.gridColumnsPopupMenu.Name = "gridColumnsPopupMenu";
            resources.ApplyResources(this.gridColumnsPopupMenu, "gridColumnsPopupMenu");
            // 
            // popupMenuTable
            // 
            this.popupMenuTable.ItemLinks.Add(this.barButtonItemCopyTable);
            this.popupMenuTable.Name = "popupMenuTable";
            this.popupMenuTable.Ribbon = this.ribbon;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.clientPanel);
            this.Controls.Add(this.ribbon);
            this.Controls.Add(this.ribbonStatusBar);
            this.KeyPreview = true;
            this.Name = "FormChart";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormChart_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormChart_FormClosed);
            this.Load += new System.EventHandler(this.FormChart_Load);
            this.ClientSizeChanged += new System.EventHandler(this.FormChart_ClientSizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormChart_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormChart_KeyUp);
            this.Move += new System.EventHandler(this.FormChart_Move);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainerBottom)).EndInit();
            this.popupControlContainerBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainerRight)).EndInit();
            this.popupControlContainerRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlRecentFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).EndInit();
            this.clientPanel.ResumeLayout(false);
            this.clientPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlPages)).EndInit();
            this.tabControlPages.ResumeLayout(false);
            this.splitContainerPages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageListRecentEvaluations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuTable)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        
    }
}
