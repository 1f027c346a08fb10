namespace BriteNo
{
	partial class FormLogger
	{
		private System.ComponentModel.IContainer components;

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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLogger));
			DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup1 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
			DevExpress.XtraBars.Ribbon.GalleryItem vertical4 = new DevExpress.XtraBars.Ribbon.GalleryItem();
			DevExpress.XtraBars.Ribbon.GalleryItem vertical2 = new DevExpress.XtraBars.Ribbon.GalleryItem();
			DevExpress.XtraBars.Ribbon.GalleryItem vertical1 = new DevExpress.XtraBars.Ribbon.GalleryItem();
			DevExpress.XtraBars.Ribbon.GalleryItem horizontal4 = new DevExpress.XtraBars.Ribbon.GalleryItem();
			DevExpress.XtraBars.Ribbon.GalleryItem horizontal2 = new DevExpress.XtraBars.Ribbon.GalleryItem();
			DevExpress.XtraBars.Ribbon.GalleryItem horizontal1 = new DevExpress.XtraBars.Ribbon.GalleryItem();
			DevExpress.XtraBars.Ribbon.GalleryItem horizontalReversed4 = new DevExpress.XtraBars.Ribbon.GalleryItem();
			DevExpress.XtraBars.Ribbon.GalleryItem horizontalReversed2 = new DevExpress.XtraBars.Ribbon.GalleryItem();
			DevExpress.XtraBars.Ribbon.GalleryItem horizontalReversed1 = new DevExpress.XtraBars.Ribbon.GalleryItem();
			DevExpress.XtraBars.Ribbon.GalleryItem tabbed = new DevExpress.XtraBars.Ribbon.GalleryItem();
			DevExpress.XtraBars.Ribbon.GalleryItem tabbedSeparate = new DevExpress.XtraBars.Ribbon.GalleryItem();
			this.imageList16x16 = new System.Windows.Forms.ImageList(this.components);
			this.imageList32x32 = new System.Windows.Forms.ImageList(this.components);
			this.applicationMenu = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
			this.barButtonItemPrint = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemExport = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonExit = new DevExpress.XtraBars.BarButtonItem();
			this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.barButtonProgramming = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonDownload = new DevExpress.XtraBars.BarButtonItem();
			this.miShowSourceData = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonFileNew = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonFileOpen = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemHelp = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonOnlineMonitor = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemNew = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemOpen = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemDelete = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemEvaluate = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonCorrection = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemClose = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonSaveAndExit = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonSave = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonApplyChanges = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonReload = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonEvaluate = new DevExpress.XtraBars.BarButtonItem();
			this.ribbonGalleryBarItemLayout = new DevExpress.XtraBars.RibbonGalleryBarItem();
			this.imageListLayout = new System.Windows.Forms.ImageList(this.components);
			this.barButtonPasswords = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonAlarmSetting = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemAutoDownload = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemModemStatus = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemInterface = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonLCDTexts = new DevExpress.XtraBars.BarButtonItem();
			this.ribbonPageHome = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.ribbonPageGroupCDL = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroupLayout = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
			this.frameLogger = new BriteNo.FrameLogger();
			((System.ComponentModel.ISupportInitialize)(this.applicationMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
			this.SuspendLayout();
			// 
			// imageList16x16
			// 
			this.imageList16x16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList16x16.ImageStream")));
			this.imageList16x16.TransparentColor = System.Drawing.Color.Fuchsia;
			this.imageList16x16.Images.SetKeyName(0, "exit_16.bmp");
			this.imageList16x16.Images.SetKeyName(1, "new_document_16.bmp");
			this.imageList16x16.Images.SetKeyName(2, "open_document_16.bmp");
			this.imageList16x16.Images.SetKeyName(3, "about_16.bmp");
			this.imageList16x16.Images.SetKeyName(4, "upload_auto16.bmp");
			this.imageList16x16.Images.SetKeyName(5, "download_auto16.bmp");
			this.imageList16x16.Images.SetKeyName(6, "graph_line_16.bmp");
			this.imageList16x16.Images.SetKeyName(7, "window_options_16.bmp");
			this.imageList16x16.Images.SetKeyName(8, "help_16.bmp");
			this.imageList16x16.Images.SetKeyName(9, "monitor_16.bmp");
			this.imageList16x16.Images.SetKeyName(10, "download_ascii16.bmp");
			this.imageList16x16.Images.SetKeyName(11, "transfer_data16.bmp");
			this.imageList16x16.Images.SetKeyName(12, "print_16.bmp");
			this.imageList16x16.Images.SetKeyName(13, "views_16.bmp");
			this.imageList16x16.Images.SetKeyName(14, "db16.bmp");
			this.imageList16x16.Images.SetKeyName(15, "globe16.bmp");
			this.imageList16x16.Images.SetKeyName(16, "export_data16.bmp");
			this.imageList16x16.Images.SetKeyName(17, "edit_16.bmp");
			this.imageList16x16.Images.SetKeyName(18, "close_window_16.bmp");
			this.imageList16x16.Images.SetKeyName(19, "save_as_16.png");
			this.imageList16x16.Images.SetKeyName(20, "save_16.png");
			this.imageList16x16.Images.SetKeyName(21, "refresh_doc_16.bmp");
			this.imageList16x16.Images.SetKeyName(22, "encoding_16.bmp");
			this.imageList16x16.Images.SetKeyName(23, "graph_line_16.bmp");
			this.imageList16x16.Images.SetKeyName(24, "document_Lock_16.bmp");
			this.imageList16x16.Images.SetKeyName(25, "lightning_bolt_16.bmp");
			this.imageList16x16.Images.SetKeyName(26, "connect16.bmp");
			this.imageList16x16.Images.SetKeyName(27, "disconnect16_d.bmp");
			this.imageList16x16.Images.SetKeyName(28, "CDLWin download 16x16.bmp");
			this.imageList16x16.Images.SetKeyName(29, "CDLWin download 16x16 disabled.bmp");
			this.imageList16x16.Images.SetKeyName(30, "web_upload16.bmp");
			// 
			// imageList32x32
			// 
			this.imageList32x32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList32x32.ImageStream")));
			this.imageList32x32.TransparentColor = System.Drawing.Color.Fuchsia;
			this.imageList32x32.Images.SetKeyName(0, "exit_32.bmp");
			this.imageList32x32.Images.SetKeyName(1, "new_document_32.bmp");
			this.imageList32x32.Images.SetKeyName(2, "open_document_32.bmp");
			this.imageList32x32.Images.SetKeyName(3, "about_32.bmp");
			this.imageList32x32.Images.SetKeyName(4, "upload_auto32.bmp");
			this.imageList32x32.Images.SetKeyName(5, "download_auto32.bmp");
			this.imageList32x32.Images.SetKeyName(6, "graph_line_32.bmp");
			this.imageList32x32.Images.SetKeyName(7, "window_options_32.bmp");
			this.imageList32x32.Images.SetKeyName(8, "help_32.bmp");
			this.imageList32x32.Images.SetKeyName(9, "monitor_32.bmp");
			this.imageList32x32.Images.SetKeyName(10, "download_ascii32.bmp");
			this.imageList32x32.Images.SetKeyName(11, "transfer_data_32.bmp");
			this.imageList32x32.Images.SetKeyName(12, "print_32.bmp");
			this.imageList32x32.Images.SetKeyName(13, "views_32.bmp");
			this.imageList32x32.Images.SetKeyName(14, "db32.bmp");
			this.imageList32x32.Images.SetKeyName(15, "globe32.bmp");
			this.imageList32x32.Images.SetKeyName(16, "export_data_32.bmp");
			this.imageList32x32.Images.SetKeyName(17, "edit_32.bmp");
			this.imageList32x32.Images.SetKeyName(18, "close_window_32.bmp");
			this.imageList32x32.Images.SetKeyName(19, "save_as_32.png");
			this.imageList32x32.Images.SetKeyName(20, "save_32.png");
			this.imageList32x32.Images.SetKeyName(21, "refresh_doc_32.bmp");
			this.imageList32x32.Images.SetKeyName(22, "encoding_32.bmp");
			this.imageList32x32.Images.SetKeyName(23, "graph_line_32.bmp");
			this.imageList32x32.Images.SetKeyName(24, "document_lock_32.bmp");
			this.imageList32x32.Images.SetKeyName(25, "lightning_bolt_32.bmp");
			this.imageList32x32.Images.SetKeyName(26, "connect32.bmp");
			this.imageList32x32.Images.SetKeyName(27, "disconnect32_d.bmp");
			this.imageList32x32.Images.SetKeyName(28, "CDLWin download 32x32.bmp");
			this.imageList32x32.Images.SetKeyName(29, "CDLWin download disabled 32x32.bmp");
			this.imageList32x32.Images.SetKeyName(30, "globe_32.bmp");
			// 
			// applicationMenu
			// 
			this.applicationMenu.ItemLinks.Add(this.barButtonItemPrint, true);
			this.applicationMenu.ItemLinks.Add(this.barButtonItemExport);
			this.applicationMenu.ItemLinks.Add(this.barButtonExit, true);
			this.applicationMenu.Name = "applicationMenu";
			this.applicationMenu.Ribbon = this.ribbon;
			// 
			// barButtonItemPrint
			// 
			resources.ApplyResources(this.barButtonItemPrint, "barButtonItemPrint");
			this.barButtonItemPrint.Id = 39;
			this.barButtonItemPrint.ImageIndex = 12;
			this.barButtonItemPrint.LargeImageIndex = 12;
			this.barButtonItemPrint.Name = "barButtonItemPrint";
			this.barButtonItemPrint.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
			this.barButtonItemPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonPrint_ItemClick);
			// 
			// barButtonItemExport
			// 
			resources.ApplyResources(this.barButtonItemExport, "barButtonItemExport");
			this.barButtonItemExport.Id = 40;
			this.barButtonItemExport.ImageIndex = 16;
			this.barButtonItemExport.LargeImageIndex = 16;
			this.barButtonItemExport.Name = "barButtonItemExport";
			this.barButtonItemExport.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
			this.barButtonItemExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonExport_ItemClick);
			// 
			// barButtonExit
			// 
			resources.ApplyResources(this.barButtonExit, "barButtonExit");
			this.barButtonExit.Id = 19;
			this.barButtonExit.ImageIndex = 0;
			this.barButtonExit.LargeImageIndex = 0;
			this.barButtonExit.Name = "barButtonExit";
			this.barButtonExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonExit_ItemClick);
			// 
			// ribbon
			// 
			this.ribbon.ApplicationButtonDropDownControl = this.applicationMenu;
			resources.ApplyResources(this.ribbon, "ribbon");
			// 
			// 
			// 
			this.ribbon.ExpandCollapseItem.Id = 0;
			this.ribbon.Images = this.imageList16x16;
			this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
									this.ribbon.ExpandCollapseItem,
									this.barButtonProgramming,
									this.barButtonDownload,
									this.miShowSourceData,
									this.barButtonFileNew,
									this.barButtonFileOpen,
									this.barButtonExit,
									this.barButtonItemHelp,
									this.barButtonOnlineMonitor,
									this.barButtonItemNew,
									this.barButtonItemOpen,
									this.barButtonItemDelete,
									this.barButtonItemPrint,
									this.barButtonItemExport,
									this.barButtonItemEvaluate,
									this.barButtonCorrection,
									this.barButtonItemClose,
									this.barButtonSaveAndExit,
									this.barButtonSave,
									this.barButtonApplyChanges,
									this.barButtonReload,
									this.barButtonEvaluate,
									this.ribbonGalleryBarItemLayout,
									this.barButtonPasswords,
									this.barButtonAlarmSetting,
									this.barButtonItemAutoDownload,
									this.barButtonItemModemStatus,
									this.barButtonItemInterface,
									this.barButtonLCDTexts});
			this.ribbon.LargeImages = this.imageList32x32;
			this.ribbon.MaxItemId = 63;
			this.ribbon.Name = "ribbon";
			this.ribbon.PageHeaderItemLinks.Add(this.barButtonItemHelp);
			this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
									this.ribbonPageHome});
			this.ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
			this.ribbon.StatusBar = this.ribbonStatusBar1;
			this.ribbon.Toolbar.ItemLinks.Add(this.barButtonItemPrint);
			this.ribbon.Toolbar.ItemLinks.Add(this.barButtonItemExport);
			// 
			// barButtonProgramming
			// 
			resources.ApplyResources(this.barButtonProgramming, "barButtonProgramming");
			this.barButtonProgramming.Id = 1;
			this.barButtonProgramming.ImageIndex = 4;
			this.barButtonProgramming.LargeImageIndex = 4;
			this.barButtonProgramming.Name = "barButtonProgramming";
			this.barButtonProgramming.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.barButtonProgramming.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonProgramming_ItemClick);
			// 
			// barButtonDownload
			// 
			resources.ApplyResources(this.barButtonDownload, "barButtonDownload");
			this.barButtonDownload.Id = 7;
			this.barButtonDownload.ImageIndex = 5;
			this.barButtonDownload.LargeImageIndex = 5;
			this.barButtonDownload.Name = "barButtonDownload";
			this.barButtonDownload.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
			this.barButtonDownload.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDownload_ItemClick);
			// 
			// miShowSourceData
			// 
			resources.ApplyResources(this.miShowSourceData, "miShowSourceData");
			this.miShowSourceData.Id = 12;
			this.miShowSourceData.ImageIndex = 22;
			this.miShowSourceData.LargeImageIndex = 22;
			this.miShowSourceData.Name = "miShowSourceData";
			this.miShowSourceData.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
			this.miShowSourceData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonShowSourceData_ItemClick);
			// 
			// barButtonFileNew
			// 
			resources.ApplyResources(this.barButtonFileNew, "barButtonFileNew");
			this.barButtonFileNew.Id = 17;
			this.barButtonFileNew.ImageIndex = 1;
			this.barButtonFileNew.LargeImageIndex = 1;
			this.barButtonFileNew.Name = "barButtonFileNew";
			// 
			// barButtonFileOpen
			// 
			resources.ApplyResources(this.barButtonFileOpen, "barButtonFileOpen");
			this.barButtonFileOpen.Id = 18;
			this.barButtonFileOpen.ImageIndex = 2;
			this.barButtonFileOpen.LargeImageIndex = 2;
			this.barButtonFileOpen.Name = "barButtonFileOpen";
			// 
			// barButtonItemHelp
			// 
			resources.ApplyResources(this.barButtonItemHelp, "barButtonItemHelp");
			this.barButtonItemHelp.Id = 21;
			this.barButtonItemHelp.ImageIndex = 8;
			this.barButtonItemHelp.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F1);
			this.barButtonItemHelp.LargeImageIndex = 8;
			this.barButtonItemHelp.Name = "barButtonItemHelp";
			this.barButtonItemHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemHelp_ItemClick);
			// 
			// barButtonOnlineMonitor
			// 
			resources.ApplyResources(this.barButtonOnlineMonitor, "barButtonOnlineMonitor");
			this.barButtonOnlineMonitor.Id = 23;
			this.barButtonOnlineMonitor.ImageIndex = 9;
			this.barButtonOnlineMonitor.LargeImageIndex = 9;
			this.barButtonOnlineMonitor.Name = "barButtonOnlineMonitor";
			this.barButtonOnlineMonitor.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
			this.barButtonOnlineMonitor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonOnlineMonitor_ItemClick);
			// 
			// barButtonItemNew
			// 
			this.barButtonItemNew.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			resources.ApplyResources(this.barButtonItemNew, "barButtonItemNew");
			this.barButtonItemNew.Id = 27;
			this.barButtonItemNew.Name = "barButtonItemNew";
			// 
			// barButtonItemOpen
			// 
			resources.ApplyResources(this.barButtonItemOpen, "barButtonItemOpen");
			this.barButtonItemOpen.Id = 28;
			this.barButtonItemOpen.Name = "barButtonItemOpen";
			// 
			// barButtonItemDelete
			// 
			resources.ApplyResources(this.barButtonItemDelete, "barButtonItemDelete");
			this.barButtonItemDelete.Id = 29;
			this.barButtonItemDelete.Name = "barButtonItemDelete";
			// 
			// barButtonItemEvaluate
			// 
			resources.ApplyResources(this.barButtonItemEvaluate, "barButtonItemEvaluate");
			this.barButtonItemEvaluate.Id = 41;
			this.barButtonItemEvaluate.ImageIndex = 6;
			this.barButtonItemEvaluate.LargeImageIndex = 6;
			this.barButtonItemEvaluate.Name = "barButtonItemEvaluate";
			this.barButtonItemEvaluate.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.barButtonItemEvaluate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonEvaluate_ItemClick);
			// 
			// barButtonCorrection
			// 
			resources.ApplyResources(this.barButtonCorrection, "barButtonCorrection");
			this.barButtonCorrection.Id = 42;
			this.barButtonCorrection.ImageIndex = 17;
			this.barButtonCorrection.LargeImageIndex = 17;
			this.barButtonCorrection.Name = "barButtonCorrection";
			this.barButtonCorrection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCorrection_ItemClick);
			// 
			// barButtonItemClose
			// 
			resources.ApplyResources(this.barButtonItemClose, "barButtonItemClose");
			this.barButtonItemClose.Id = 43;
			this.barButtonItemClose.ImageIndex = 18;
			this.barButtonItemClose.LargeImageIndex = 18;
			this.barButtonItemClose.Name = "barButtonItemClose";
			this.barButtonItemClose.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.barButtonItemClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonClose_ItemClick);
			// 
			// barButtonSaveAndExit
			// 
			resources.ApplyResources(this.barButtonSaveAndExit, "barButtonSaveAndExit");
			this.barButtonSaveAndExit.Id = 45;
			this.barButtonSaveAndExit.ImageIndex = 19;
			this.barButtonSaveAndExit.LargeImageIndex = 19;
			this.barButtonSaveAndExit.Name = "barButtonSaveAndExit";
			this.barButtonSaveAndExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSaveAndExit_ItemClick);
			// 
			// barButtonSave
			// 
			resources.ApplyResources(this.barButtonSave, "barButtonSave");
			this.barButtonSave.Enabled = false;
			this.barButtonSave.Id = 46;
			this.barButtonSave.ImageIndex = 20;
			this.barButtonSave.LargeImageIndex = 20;
			this.barButtonSave.Name = "barButtonSave";
			this.barButtonSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSave_ItemClick);
			// 
			// barButtonApplyChanges
			// 
			resources.ApplyResources(this.barButtonApplyChanges, "barButtonApplyChanges");
			this.barButtonApplyChanges.Enabled = false;
			this.barButtonApplyChanges.Id = 47;
			this.barButtonApplyChanges.ImageIndex = 4;
			this.barButtonApplyChanges.LargeImageIndex = 4;
			this.barButtonApplyChanges.Name = "barButtonApplyChanges";
			this.barButtonApplyChanges.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonApplyChanges_ItemClick);
			// 
			// barButtonReload
			// 
			resources.ApplyResources(this.barButtonReload, "barButtonReload");
			this.barButtonReload.Enabled = false;
			this.barButtonReload.Id = 48;
			this.barButtonReload.ImageIndex = 21;
			this.barButtonReload.LargeImageIndex = 21;
			this.barButtonReload.Name = "barButtonReload";
			this.barButtonReload.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonReload_ItemClick);
			// 
			// barButtonEvaluate
			// 
			resources.ApplyResources(this.barButtonEvaluate, "barButtonEvaluate");
			this.barButtonEvaluate.Id = 49;
			this.barButtonEvaluate.ImageIndex = 23;
			this.barButtonEvaluate.LargeImageIndex = 23;
			this.barButtonEvaluate.Name = "barButtonEvaluate";
			this.barButtonEvaluate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonEvaluate_ItemClick);
			// 
			// ribbonGalleryBarItemLayout
			// 
			// 
			// 
			// 
			this.ribbonGalleryBarItemLayout.Gallery.ColumnCount = 3;
			this.ribbonGalleryBarItemLayout.Gallery.DrawImageBackground = false;
			vertical4.ImageIndex = 0;
			vertical4.Tag = "vertical4";
			vertical2.ImageIndex = 1;
			vertical2.Tag = "vertical2";
			vertical1.ImageIndex = 2;
			vertical1.Tag = "vertical1";
			horizontal4.Checked = true;
			horizontal4.ImageIndex = 3;
			horizontal4.Tag = "horizontal4";
			horizontal2.ImageIndex = 4;
			horizontal2.Tag = "horizontal2";
			horizontal1.ImageIndex = 5;
			horizontal1.Tag = "horizontal1";
			horizontalReversed4.ImageIndex = 8;
			horizontalReversed4.Tag = "horizontalreversed4";
			horizontalReversed2.ImageIndex = 9;
			horizontalReversed2.Tag = "horizontalreversed2";
			horizontalReversed1.ImageIndex = 10;
			horizontalReversed1.Tag = "horizontalreversed1";
			tabbed.ImageIndex = 6;
			tabbed.Tag = "tabbed";
			tabbedSeparate.ImageIndex = 7;
			tabbedSeparate.Tag = "tabbedSeparate";
			galleryItemGroup1.Items.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItem[] {
									vertical4,
									vertical2,
									vertical1,
									horizontal4,
									horizontal2,
									horizontal1,
									horizontalReversed4,
									horizontalReversed2,
									horizontalReversed1,
									tabbed,
									tabbedSeparate});
			this.ribbonGalleryBarItemLayout.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] {
									galleryItemGroup1});
			this.ribbonGalleryBarItemLayout.Gallery.Images = this.imageListLayout;
			this.ribbonGalleryBarItemLayout.Gallery.ItemCheckMode = DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode.SingleRadioInGroup;
			this.ribbonGalleryBarItemLayout.Gallery.RowCount = 4;
			this.ribbonGalleryBarItemLayout.Id = 51;
			this.ribbonGalleryBarItemLayout.Name = "ribbonGalleryBarItemLayout";
			this.ribbonGalleryBarItemLayout.GalleryItemClick += new DevExpress.XtraBars.Ribbon.GalleryItemClickEventHandler(this.ribbonGalleryBarItemLayout_GalleryItemClick);
			this.ribbonGalleryBarItemLayout.GalleryItemHover += new DevExpress.XtraBars.Ribbon.GalleryItemEventHandler(this.ribbonGalleryBarItemLayout_GalleryItemHover);
			this.ribbonGalleryBarItemLayout.GalleryItemLeave += new DevExpress.XtraBars.Ribbon.GalleryItemEventHandler(this.ribbonGalleryBarItemLayout_GalleryItemLeave);
			// 
			// imageListLayout
			// 
			this.imageListLayout.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLayout.ImageStream")));
			this.imageListLayout.TransparentColor = System.Drawing.Color.Fuchsia;
			this.imageListLayout.Images.SetKeyName(0, "LayoutVertical4_48x48.bmp");
			this.imageListLayout.Images.SetKeyName(1, "LayoutVertical2_48x48.bmp");
			this.imageListLayout.Images.SetKeyName(2, "LayoutVertical1_48x48.bmp");
			this.imageListLayout.Images.SetKeyName(3, "LayoutHorizontal4_48x48.bmp");
			this.imageListLayout.Images.SetKeyName(4, "LayoutHorizontal2_48x48.bmp");
			this.imageListLayout.Images.SetKeyName(5, "LayoutHorizontal1_48x48.bmp");
			this.imageListLayout.Images.SetKeyName(6, "LayoutTabbed_48x48.bmp");
			this.imageListLayout.Images.SetKeyName(7, "LayoutTabbedSeparate_48x48.bmp");
			this.imageListLayout.Images.SetKeyName(8, "LayoutHorizontalReversed4_48x48.bmp");
			this.imageListLayout.Images.SetKeyName(9, "LayoutHorizontalReversed2_48x48.bmp");
			this.imageListLayout.Images.SetKeyName(10, "LayoutHorizontalReversed1_48x48.bmp");
			// 
			// barButtonPasswords
			// 
			resources.ApplyResources(this.barButtonPasswords, "barButtonPasswords");
			this.barButtonPasswords.Id = 52;
			this.barButtonPasswords.ImageIndex = 24;
			this.barButtonPasswords.LargeImageIndex = 24;
			this.barButtonPasswords.Name = "barButtonPasswords";
			this.barButtonPasswords.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonPasswords_ItemClick);
			// 
			// barButtonAlarmSetting
			// 
			resources.ApplyResources(this.barButtonAlarmSetting, "barButtonAlarmSetting");
			this.barButtonAlarmSetting.Id = 53;
			this.barButtonAlarmSetting.ImageIndex = 25;
			this.barButtonAlarmSetting.LargeImageIndex = 25;
			this.barButtonAlarmSetting.Name = "barButtonAlarmSetting";
			this.barButtonAlarmSetting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAlarmSetting_ItemClick);
			// 
			// barButtonItemAutoDownload
			// 
			this.barButtonItemAutoDownload.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			resources.ApplyResources(this.barButtonItemAutoDownload, "barButtonItemAutoDownload");
			this.barButtonItemAutoDownload.Id = 54;
			this.barButtonItemAutoDownload.ImageIndex = 29;
			this.barButtonItemAutoDownload.LargeImageIndex = 29;
			this.barButtonItemAutoDownload.Name = "barButtonItemAutoDownload";
			// 
			// barButtonItemModemStatus
			// 
			this.barButtonItemModemStatus.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			resources.ApplyResources(this.barButtonItemModemStatus, "barButtonItemModemStatus");
			this.barButtonItemModemStatus.Id = 55;
			this.barButtonItemModemStatus.ImageIndex = 27;
			this.barButtonItemModemStatus.LargeImageIndex = 27;
			this.barButtonItemModemStatus.Name = "barButtonItemModemStatus";
			// 
			// barButtonItemInterface
			// 
			this.barButtonItemInterface.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			resources.ApplyResources(this.barButtonItemInterface, "barButtonItemInterface");
			this.barButtonItemInterface.Id = 56;
			this.barButtonItemInterface.Name = "barButtonItemInterface";
			this.barButtonItemInterface.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemInterface_ItemClick);
			// 
			// barButtonLCDTexts
			// 
			resources.ApplyResources(this.barButtonLCDTexts, "barButtonLCDTexts");
			this.barButtonLCDTexts.Id = 58;
			this.barButtonLCDTexts.ImageIndex = 30;
			this.barButtonLCDTexts.LargeImageIndex = 30;
			this.barButtonLCDTexts.Name = "barButtonLCDTexts";
			this.barButtonLCDTexts.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
			this.barButtonLCDTexts.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonLCDTexts_ItemClick);
			// 
			// ribbonPageHome
			// 
			this.ribbonPageHome.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
									this.ribbonPageGroupCDL,
									this.ribbonPageGroup2,
									this.ribbonPageGroupLayout,
									this.ribbonPageGroup4});
			this.ribbonPageHome.Name = "ribbonPageHome";
			resources.ApplyResources(this.ribbonPageHome, "ribbonPageHome");
			// 
			// ribbonPageGroupCDL
			// 
			this.ribbonPageGroupCDL.ItemLinks.Add(this.barButtonDownload);
			this.ribbonPageGroupCDL.ItemLinks.Add(this.barButtonProgramming);
			this.ribbonPageGroupCDL.ItemLinks.Add(this.barButtonCorrection);
			this.ribbonPageGroupCDL.ItemLinks.Add(this.barButtonApplyChanges);
			this.ribbonPageGroupCDL.ItemLinks.Add(this.barButtonSave);
			this.ribbonPageGroupCDL.ItemLinks.Add(this.barButtonReload);
			this.ribbonPageGroupCDL.ItemLinks.Add(this.barButtonPasswords);
			this.ribbonPageGroupCDL.ItemLinks.Add(this.barButtonAlarmSetting);
			this.ribbonPageGroupCDL.ItemLinks.Add(this.barButtonLCDTexts);
			this.ribbonPageGroupCDL.ItemLinks.Add(this.barButtonEvaluate);
			this.ribbonPageGroupCDL.ItemLinks.Add(this.barButtonExit);
			this.ribbonPageGroupCDL.Name = "ribbonPageGroupCDL";
			this.ribbonPageGroupCDL.ShowCaptionButton = false;
			resources.ApplyResources(this.ribbonPageGroupCDL, "ribbonPageGroupCDL");
			// 
			// ribbonPageGroup2
			// 
			this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItemPrint);
			this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItemExport);
			this.ribbonPageGroup2.Name = "ribbonPageGroup2";
			this.ribbonPageGroup2.ShowCaptionButton = false;
			resources.ApplyResources(this.ribbonPageGroup2, "ribbonPageGroup2");
			// 
			// ribbonPageGroupLayout
			// 
			this.ribbonPageGroupLayout.ItemLinks.Add(this.ribbonGalleryBarItemLayout);
			this.ribbonPageGroupLayout.Name = "ribbonPageGroupLayout";
			this.ribbonPageGroupLayout.ShowCaptionButton = false;
			resources.ApplyResources(this.ribbonPageGroupLayout, "ribbonPageGroupLayout");
			// 
			// ribbonPageGroup4
			// 
			this.ribbonPageGroup4.ItemLinks.Add(this.miShowSourceData);
			this.ribbonPageGroup4.Name = "ribbonPageGroup4";
			this.ribbonPageGroup4.ShowCaptionButton = false;
			resources.ApplyResources(this.ribbonPageGroup4, "ribbonPageGroup4");
			// 
			// ribbonStatusBar1
			// 
			this.ribbonStatusBar1.ItemLinks.Add(this.barButtonItemAutoDownload);
			this.ribbonStatusBar1.ItemLinks.Add(this.barButtonItemModemStatus);
			this.ribbonStatusBar1.ItemLinks.Add(this.barButtonItemInterface);
			resources.ApplyResources(this.ribbonStatusBar1, "ribbonStatusBar1");
			this.ribbonStatusBar1.Name = "ribbonStatusBar1";
			this.ribbonStatusBar1.Ribbon = this.ribbon;
			// 
			// frameLogger
			// 
			resources.ApplyResources(this.frameLogger, "frameLogger");
			this.frameLogger.Name = "frameLogger";
			// 
			// FormLogger
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.frameLogger);
			this.Controls.Add(this.ribbon);
			this.Controls.Add(this.ribbonStatusBar1);
			this.KeyPreview = true;
			this.Name = "FormLogger";
			this.Ribbon = this.ribbon;
			this.ShowInTaskbar = false;
			this.StatusBar = this.ribbonStatusBar1;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormLogger_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormLogger_FormClosed);
			this.Load += new System.EventHandler(this.FormLogger_Load);
			this.Shown += new System.EventHandler(this.FormLogger_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormLogger_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.applicationMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.Windows.Forms.ImageList imageList16x16;
		private System.Windows.Forms.ImageList imageList32x32;
		private DevExpress.XtraBars.Ribbon.ApplicationMenu applicationMenu;
		private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
		private DevExpress.XtraBars.BarButtonItem barButtonProgramming;
		private DevExpress.XtraBars.BarButtonItem barButtonDownload;
		private DevExpress.XtraBars.BarButtonItem miShowSourceData;
		private DevExpress.XtraBars.BarButtonItem barButtonFileNew;
		private DevExpress.XtraBars.BarButtonItem barButtonFileOpen;
		private DevExpress.XtraBars.BarButtonItem barButtonExit;
		private DevExpress.XtraBars.BarButtonItem barButtonItemHelp;
		private DevExpress.XtraBars.BarButtonItem barButtonOnlineMonitor;
		private DevExpress.XtraBars.BarButtonItem barButtonItemNew;
		private DevExpress.XtraBars.BarButtonItem barButtonItemOpen;
		private DevExpress.XtraBars.BarButtonItem barButtonItemDelete;
		private DevExpress.XtraBars.BarButtonItem barButtonItemPrint;
		private DevExpress.XtraBars.BarButtonItem barButtonItemExport;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageHome;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupCDL;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
		private FrameLogger frameLogger;
		private DevExpress.XtraBars.BarButtonItem barButtonItemEvaluate;
		private DevExpress.XtraBars.BarButtonItem barButtonCorrection;
		private DevExpress.XtraBars.BarButtonItem barButtonItemClose;
		private DevExpress.XtraBars.BarButtonItem barButtonSaveAndExit;
		private DevExpress.XtraBars.BarButtonItem barButtonSave;
		private DevExpress.XtraBars.BarButtonItem barButtonApplyChanges;
		private DevExpress.XtraBars.BarButtonItem barButtonReload;
		private DevExpress.XtraBars.BarButtonItem barButtonEvaluate;
		private DevExpress.XtraBars.RibbonGalleryBarItem ribbonGalleryBarItemLayout;
		private System.Windows.Forms.ImageList imageListLayout;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupLayout;
		private DevExpress.XtraBars.BarButtonItem barButtonPasswords;
		private DevExpress.XtraBars.BarButtonItem barButtonAlarmSetting;
		private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
		private DevExpress.XtraBars.BarButtonItem barButtonItemAutoDownload;
		private DevExpress.XtraBars.BarButtonItem barButtonItemModemStatus;
		private DevExpress.XtraBars.BarButtonItem barButtonItemInterface;
		private DevExpress.XtraBars.BarButtonItem barButtonLCDTexts;
	}
}
