namespace BriteNo.EvaluationNew
{
	partial class FormVOFChart
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVOFChart));
			this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.applicationMenu = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
			this.barButtonItemClose = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemExit = new DevExpress.XtraBars.BarButtonItem();
			this.imageList16 = new System.Windows.Forms.ImageList(this.components);
			this.barButtonItemSplitHorizontal = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemSplitVertical = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemTabView = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemShowChart = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemShowTable = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemEdit = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemPrint = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemExportChart = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemExportData = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemAutoDownload = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemModemStatus = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemInterface = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemLabels = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemLegend = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
			this.imageList32 = new System.Windows.Forms.ImageList(this.components);
			this.ribbonPageEvaluation = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonPageGroupChart = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroupShow = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
			this.clientPanel = new DevExpress.XtraEditors.PanelControl();
			this.tabControlPages = new DevExpress.XtraTab.XtraTabControl();
			this.tabPageGraphics = new DevExpress.XtraTab.XtraTabPage();
			this.tabPageTable = new DevExpress.XtraTab.XtraTabPage();
			this.splitContainerPages = new System.Windows.Forms.SplitContainer();
			this.gridControl = new DevExpress.XtraGrid.GridControl();
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.nChart = new Nevron.Chart.WinForm.NChartControl();
			((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.applicationMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.clientPanel)).BeginInit();
			this.clientPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabControlPages)).BeginInit();
			this.tabControlPages.SuspendLayout();
			this.splitContainerPages.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			this.SuspendLayout();
			// 
			// ribbon
			// 
			this.ribbon.ApplicationButtonDropDownControl = this.applicationMenu;
			resources.ApplyResources(this.ribbon, "ribbon");
			this.ribbon.ExpandCollapseItem.Id = 0;
			this.ribbon.Images = this.imageList16;
			this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.ribbon.ExpandCollapseItem,
			this.barButtonItemClose,
			this.barButtonItemExit,
			this.barButtonItemSplitHorizontal,
			this.barButtonItemSplitVertical,
			this.barButtonItemTabView,
			this.barButtonItemShowChart,
			this.barButtonItemShowTable,
			this.barButtonItemEdit,
			this.barButtonItemPrint,
			this.barButtonItemExportChart,
			this.barButtonItemExportData,
			this.barButtonItemAutoDownload,
			this.barButtonItemModemStatus,
			this.barButtonItemInterface,
			this.barButtonItemLabels,
			this.barButtonItemLegend,
			this.barButtonItem1});
			this.ribbon.LargeImages = this.imageList32;
			this.ribbon.MaxItemId = 18;
			this.ribbon.Name = "ribbon";
			this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
			this.ribbonPageEvaluation});
			this.ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
			this.ribbon.StatusBar = this.ribbonStatusBar;
			this.ribbon.Toolbar.ItemLinks.Add(this.barButtonItemPrint);
			// 
			// applicationMenu
			// 
			this.applicationMenu.ItemLinks.Add(this.barButtonItemClose);
			this.applicationMenu.ItemLinks.Add(this.barButtonItemExit);
			this.applicationMenu.Name = "applicationMenu";
			this.applicationMenu.Ribbon = this.ribbon;
			// 
			// barButtonItemClose
			// 
			resources.ApplyResources(this.barButtonItemClose, "barButtonItemClose");
			this.barButtonItemClose.Id = 1;
			this.barButtonItemClose.ImageIndex = 8;
			this.barButtonItemClose.LargeImageIndex = 8;
			this.barButtonItemClose.Name = "barButtonItemClose";
			this.barButtonItemClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemClose_ItemClick);
			// 
			// barButtonItemExit
			// 
			resources.ApplyResources(this.barButtonItemExit, "barButtonItemExit");
			this.barButtonItemExit.Id = 2;
			this.barButtonItemExit.ImageIndex = 9;
			this.barButtonItemExit.LargeImageIndex = 9;
			this.barButtonItemExit.Name = "barButtonItemExit";
			this.barButtonItemExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExit_ItemClick);
			// 
			// imageList16
			// 
			this.imageList16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList16.ImageStream")));
			this.imageList16.TransparentColor = System.Drawing.Color.Fuchsia;
			this.imageList16.Images.SetKeyName(0, "statistics_16.bmp");
			this.imageList16.Images.SetKeyName(1, "mdi_tilehztl_16.bmp");
			this.imageList16.Images.SetKeyName(2, "mdi_tilevert_16.bmp");
			this.imageList16.Images.SetKeyName(3, "mdi_cascade_16.bmp");
			this.imageList16.Images.SetKeyName(4, "table16.bmp");
			this.imageList16.Images.SetKeyName(5, "properties_16.bmp");
			this.imageList16.Images.SetKeyName(6, "print_16.bmp");
			this.imageList16.Images.SetKeyName(7, "export_data16.bmp");
			this.imageList16.Images.SetKeyName(8, "close_window_16.bmp");
			this.imageList16.Images.SetKeyName(9, "exit_16.bmp");
			this.imageList16.Images.SetKeyName(10, "export_16.bmp");
			this.imageList16.Images.SetKeyName(11, "connect16.bmp");
			this.imageList16.Images.SetKeyName(12, "disconnect16_d.bmp");
			this.imageList16.Images.SetKeyName(13, "CDLWin download 16x16.bmp");
			this.imageList16.Images.SetKeyName(14, "CDLWin download 16x16 disabled.bmp");
			this.imageList16.Images.SetKeyName(15, "edit_16.bmp");
			this.imageList16.Images.SetKeyName(16, "list_16.bmp");
			// 
			// barButtonItemSplitHorizontal
			// 
			resources.ApplyResources(this.barButtonItemSplitHorizontal, "barButtonItemSplitHorizontal");
			this.barButtonItemSplitHorizontal.Id = 3;
			this.barButtonItemSplitHorizontal.ImageIndex = 1;
			this.barButtonItemSplitHorizontal.LargeImageIndex = 1;
			this.barButtonItemSplitHorizontal.Name = "barButtonItemSplitHorizontal";
			this.barButtonItemSplitHorizontal.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
			this.barButtonItemSplitHorizontal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSplitHorizontal_ItemClick);
			// 
			// barButtonItemSplitVertical
			// 
			resources.ApplyResources(this.barButtonItemSplitVertical, "barButtonItemSplitVertical");
			this.barButtonItemSplitVertical.Id = 4;
			this.barButtonItemSplitVertical.ImageIndex = 2;
			this.barButtonItemSplitVertical.LargeImageIndex = 2;
			this.barButtonItemSplitVertical.Name = "barButtonItemSplitVertical";
			this.barButtonItemSplitVertical.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
			this.barButtonItemSplitVertical.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSplitVertical_ItemClick);
			// 
			// barButtonItemTabView
			// 
			resources.ApplyResources(this.barButtonItemTabView, "barButtonItemTabView");
			this.barButtonItemTabView.Enabled = false;
			this.barButtonItemTabView.Id = 5;
			this.barButtonItemTabView.ImageIndex = 3;
			this.barButtonItemTabView.LargeImageIndex = 3;
			this.barButtonItemTabView.Name = "barButtonItemTabView";
			this.barButtonItemTabView.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
			this.barButtonItemTabView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemTabView_ItemClick);
			// 
			// barButtonItemShowChart
			// 
			resources.ApplyResources(this.barButtonItemShowChart, "barButtonItemShowChart");
			this.barButtonItemShowChart.Id = 6;
			this.barButtonItemShowChart.ImageIndex = 0;
			this.barButtonItemShowChart.LargeImageIndex = 0;
			this.barButtonItemShowChart.Name = "barButtonItemShowChart";
			this.barButtonItemShowChart.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
			this.barButtonItemShowChart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemShowChart_ItemClick);
			// 
			// barButtonItemShowTable
			// 
			resources.ApplyResources(this.barButtonItemShowTable, "barButtonItemShowTable");
			this.barButtonItemShowTable.Id = 7;
			this.barButtonItemShowTable.ImageIndex = 4;
			this.barButtonItemShowTable.LargeImageIndex = 4;
			this.barButtonItemShowTable.Name = "barButtonItemShowTable";
			this.barButtonItemShowTable.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
			this.barButtonItemShowTable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemShowTable_ItemClick);
			// 
			// barButtonItemEdit
			// 
			resources.ApplyResources(this.barButtonItemEdit, "barButtonItemEdit");
			this.barButtonItemEdit.Id = 8;
			this.barButtonItemEdit.ImageIndex = 5;
			this.barButtonItemEdit.LargeImageIndex = 5;
			this.barButtonItemEdit.Name = "barButtonItemEdit";
			this.barButtonItemEdit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
			this.barButtonItemEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEdit_ItemClick);
			// 
			// barButtonItemPrint
			// 
			resources.ApplyResources(this.barButtonItemPrint, "barButtonItemPrint");
			this.barButtonItemPrint.Id = 9;
			this.barButtonItemPrint.ImageIndex = 6;
			this.barButtonItemPrint.LargeImageIndex = 6;
			this.barButtonItemPrint.Name = "barButtonItemPrint";
			this.barButtonItemPrint.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
			this.barButtonItemPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPrint_ItemClick);
			// 
			// barButtonItemExportChart
			// 
			resources.ApplyResources(this.barButtonItemExportChart, "barButtonItemExportChart");
			this.barButtonItemExportChart.Id = 10;
			this.barButtonItemExportChart.ImageIndex = 10;
			this.barButtonItemExportChart.LargeImageIndex = 10;
			this.barButtonItemExportChart.Name = "barButtonItemExportChart";
			this.barButtonItemExportChart.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
			this.barButtonItemExportChart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExportChart_ItemClick);
			// 
			// barButtonItemExportData
			// 
			resources.ApplyResources(this.barButtonItemExportData, "barButtonItemExportData");
			this.barButtonItemExportData.Id = 11;
			this.barButtonItemExportData.ImageIndex = 7;
			this.barButtonItemExportData.LargeImageIndex = 7;
			this.barButtonItemExportData.Name = "barButtonItemExportData";
			this.barButtonItemExportData.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
			this.barButtonItemExportData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExportData_ItemClick);
			// 
			// barButtonItemAutoDownload
			// 
			this.barButtonItemAutoDownload.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			resources.ApplyResources(this.barButtonItemAutoDownload, "barButtonItemAutoDownload");
			this.barButtonItemAutoDownload.Id = 12;
			this.barButtonItemAutoDownload.ImageIndex = 14;
			this.barButtonItemAutoDownload.LargeImageIndex = 14;
			this.barButtonItemAutoDownload.Name = "barButtonItemAutoDownload";
			// 
			// barButtonItemModemStatus
			// 
			this.barButtonItemModemStatus.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			resources.ApplyResources(this.barButtonItemModemStatus, "barButtonItemModemStatus");
			this.barButtonItemModemStatus.Id = 13;
			this.barButtonItemModemStatus.ImageIndex = 12;
			this.barButtonItemModemStatus.LargeImageIndex = 12;
			this.barButtonItemModemStatus.Name = "barButtonItemModemStatus";
			// 
			// barButtonItemInterface
			// 
			this.barButtonItemInterface.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			resources.ApplyResources(this.barButtonItemInterface, "barButtonItemInterface");
			this.barButtonItemInterface.Id = 14;
			this.barButtonItemInterface.ImageIndex = 12;
			this.barButtonItemInterface.LargeImageIndex = 12;
			this.barButtonItemInterface.Name = "barButtonItemInterface";
			this.barButtonItemInterface.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemInterface_ItemClick);
			// 
			// barButtonItemLabels
			// 
			resources.ApplyResources(this.barButtonItemLabels, "barButtonItemLabels");
			this.barButtonItemLabels.Id = 15;
			this.barButtonItemLabels.ImageIndex = 15;
			this.barButtonItemLabels.LargeImageIndex = 15;
			this.barButtonItemLabels.Name = "barButtonItemLabels";
			this.barButtonItemLabels.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
			this.barButtonItemLabels.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLabels_ItemClick);
			// 
			// barButtonItemLegend
			// 
			this.barButtonItemLegend.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			resources.ApplyResources(this.barButtonItemLegend, "barButtonItemLegend");
			this.barButtonItemLegend.Id = 16;
			this.barButtonItemLegend.ImageIndex = 16;
			this.barButtonItemLegend.LargeImageIndex = 16;
			this.barButtonItemLegend.Name = "barButtonItemLegend";
			this.barButtonItemLegend.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
			this.barButtonItemLegend.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLegend_DownChanged);
			// 
			// barButtonItem1
			// 
			this.barButtonItem1.Enabled = false;
			this.barButtonItem1.Id = 17;
			this.barButtonItem1.Name = "barButtonItem1";
			this.barButtonItem1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
			this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
			// 
			// imageList32
			// 
			this.imageList32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList32.ImageStream")));
			this.imageList32.TransparentColor = System.Drawing.Color.Fuchsia;
			this.imageList32.Images.SetKeyName(0, "statistics_32.bmp");
			this.imageList32.Images.SetKeyName(1, "mdi_tilehztl_32.bmp");
			this.imageList32.Images.SetKeyName(2, "mdi_tilevert_32.bmp");
			this.imageList32.Images.SetKeyName(3, "mdi_cascade_32.bmp");
			this.imageList32.Images.SetKeyName(4, "table32.bmp");
			this.imageList32.Images.SetKeyName(5, "properties_32.bmp");
			this.imageList32.Images.SetKeyName(6, "print_32.bmp");
			this.imageList32.Images.SetKeyName(7, "export_data_32.bmp");
			this.imageList32.Images.SetKeyName(8, "close_window_32.bmp");
			this.imageList32.Images.SetKeyName(9, "exit_32.bmp");
			this.imageList32.Images.SetKeyName(10, "export_32.bmp");
			this.imageList32.Images.SetKeyName(11, "connect32.bmp");
			this.imageList32.Images.SetKeyName(12, "disconnect32_d.bmp");
			this.imageList32.Images.SetKeyName(13, "CDLWin download 16x16.bmp");
			this.imageList32.Images.SetKeyName(14, "CDLWin download disabled 32x32.bmp");
			this.imageList32.Images.SetKeyName(15, "edit_32.bmp");
			this.imageList32.Images.SetKeyName(16, "list_32.bmp");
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
			this.ribbonPageGroupChart.ItemLinks.Add(this.barButtonItemPrint);
			this.ribbonPageGroupChart.ItemLinks.Add(this.barButtonItemExportChart);
			this.ribbonPageGroupChart.ItemLinks.Add(this.barButtonItemExportData);
			this.ribbonPageGroupChart.Name = "ribbonPageGroupChart";
			this.ribbonPageGroupChart.ShowCaptionButton = false;
			resources.ApplyResources(this.ribbonPageGroupChart, "ribbonPageGroupChart");
			// 
			// ribbonPageGroupShow
			// 
			this.ribbonPageGroupShow.ItemLinks.Add(this.barButtonItemShowChart);
			this.ribbonPageGroupShow.ItemLinks.Add(this.barButtonItemShowTable);
			this.ribbonPageGroupShow.ItemLinks.Add(this.barButtonItemEdit);
			this.ribbonPageGroupShow.ItemLinks.Add(this.barButtonItemLegend);
			this.ribbonPageGroupShow.ItemLinks.Add(this.barButtonItem1);
			this.ribbonPageGroupShow.ItemLinks.Add(this.barButtonItemLabels);
			this.ribbonPageGroupShow.ItemLinks.Add(this.barButtonItemSplitHorizontal);
			this.ribbonPageGroupShow.ItemLinks.Add(this.barButtonItemSplitVertical);
			this.ribbonPageGroupShow.ItemLinks.Add(this.barButtonItemTabView);
			this.ribbonPageGroupShow.Name = "ribbonPageGroupShow";
			this.ribbonPageGroupShow.ShowCaptionButton = false;
			resources.ApplyResources(this.ribbonPageGroupShow, "ribbonPageGroupShow");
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
			// 
			// tabPageGraphics
			// 
			this.tabPageGraphics.Name = "tabPageGraphics";
			resources.ApplyResources(this.tabPageGraphics, "tabPageGraphics");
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
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gridColumn1});
			this.gridView.GridControl = this.gridControl;
			this.gridView.Name = "gridView";
			this.gridView.OptionsBehavior.Editable = false;
			this.gridView.OptionsCustomization.AllowGroup = false;
			this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView.OptionsSelection.MultiSelect = true;
			this.gridView.OptionsView.ColumnAutoWidth = false;
			this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gridView.OptionsView.ShowGroupPanel = false;
			// 
			// gridColumn1
			// 
			resources.ApplyResources(this.gridColumn1, "gridColumn1");
			this.gridColumn1.Name = "gridColumn1";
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
			// 
			// FormVOFChart
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.clientPanel);
			this.Controls.Add(this.ribbonStatusBar);
			this.Controls.Add(this.ribbon);
			this.KeyPreview = true;
			this.Name = "FormVOFChart";
			this.Ribbon = this.ribbon;
			this.StatusBar = this.ribbonStatusBar;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormVOFChart_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormChart_FormClosed);
			this.Load += new System.EventHandler(this.FormVOFChart_Load);
			this.ClientSizeChanged += new System.EventHandler(this.FormVOFChart_ClientSizeChanged);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormVOFChart_KeyDown);
			this.Move += new System.EventHandler(this.FormVOFChart_Move);
			((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.applicationMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.clientPanel)).EndInit();
			this.clientPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabControlPages)).EndInit();
			this.tabControlPages.ResumeLayout(false);
			this.splitContainerPages.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageEvaluation;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupChart;
		private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
		private DevExpress.XtraBars.Ribbon.ApplicationMenu applicationMenu;
		private System.Windows.Forms.ImageList imageList16;
		private System.Windows.Forms.ImageList imageList32;
		private DevExpress.XtraBars.BarButtonItem barButtonItemClose;
		private DevExpress.XtraBars.BarButtonItem barButtonItemExit;
		private DevExpress.XtraBars.BarButtonItem barButtonItemSplitHorizontal;
		private DevExpress.XtraBars.BarButtonItem barButtonItemSplitVertical;
		private DevExpress.XtraBars.BarButtonItem barButtonItemTabView;
		private DevExpress.XtraBars.BarButtonItem barButtonItemShowChart;
		private DevExpress.XtraBars.BarButtonItem barButtonItemShowTable;
		private DevExpress.XtraBars.BarButtonItem barButtonItemEdit;
		private DevExpress.XtraBars.BarButtonItem barButtonItemPrint;
		private DevExpress.XtraBars.BarButtonItem barButtonItemExportChart;
		private DevExpress.XtraBars.BarButtonItem barButtonItemExportData;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupShow;
		private DevExpress.XtraEditors.PanelControl clientPanel;
		private System.Windows.Forms.SplitContainer splitContainerPages;
		private DevExpress.XtraGrid.GridControl gridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private Nevron.Chart.WinForm.NChartControl nChart;
		private DevExpress.XtraBars.BarButtonItem barButtonItemAutoDownload;
		private DevExpress.XtraBars.BarButtonItem barButtonItemModemStatus;
		private DevExpress.XtraBars.BarButtonItem barButtonItemInterface;
		private DevExpress.XtraTab.XtraTabControl tabControlPages;
		private DevExpress.XtraTab.XtraTabPage tabPageGraphics;
		private DevExpress.XtraTab.XtraTabPage tabPageTable;
		private DevExpress.XtraBars.BarButtonItem barButtonItemLabels;
		private DevExpress.XtraBars.BarButtonItem barButtonItemLegend;
		private DevExpress.XtraBars.BarButtonItem barButtonItem1;
	}
}
