namespace BriteNo
{
    partial class FormBrowse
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBrowse));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.applicationMenu = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.popupControlContainerBottom = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.simpleButtonShowOptions = new DevExpress.XtraEditors.SimpleButton();
            this.imageList16x16 = new System.Windows.Forms.ImageList(this.components);
            this.buttonExitApplication = new DevExpress.XtraEditors.SimpleButton();
            this.barButtonFileNew = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonFileOpen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonAbout = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonExit = new DevExpress.XtraBars.BarButtonItem();
            this.popupControlContainerRight = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.panelControlRecentFiles = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.barButtonProgramming = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonOptions = new DevExpress.XtraBars.BarButtonItem();
            this.pbProgress = new DevExpress.XtraBars.BarEditItem();
            this.pbProgressItem = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.barButtonEvaluate = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonDownload = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemEvaluate = new DevExpress.XtraBars.BarButtonItem();
            this.miShowSourceData = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonLanguage = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemHelp = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonOnlineMonitor = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonToolBarEvaluate = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemNew = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuItemNew = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItemEvaluation = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemUnits = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemModem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLoggerAddress = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLoggerNetwork = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemNewAutoDownload = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOpen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonImport35 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDataUtil = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExport = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonView = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuItemView = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonFolderList = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonLog = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonStatusbar = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemSkin = new DevExpress.XtraBars.BarSubItem();
            this.barButtonSkinGreen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonSkinBlue = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonSkinBlack = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonSkinSilver = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemReset = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemFolderList = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemTechnicalInformation = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemContents = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemHowTo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemHelpEvaluation = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemHelpPdf = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemHelpRtf = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemModemStatus = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuHangUpModem = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItemHangUp = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAutoDownload = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuAutoDownloadStatus = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItemShowAutoDownload = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDisableAutoDownload = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemEnableAutoDownload = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemInterface = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLCDLanguage = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemScheduleNow = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSaveDataTo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCopyDataFrom = new DevExpress.XtraBars.BarButtonItem();
            this.imageList32x32 = new System.Windows.Forms.ImageList(this.components);
            this.ribbonPageHome = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupCDL = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageHelp = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupHelpHtml = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupHelpPrintable = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageMore = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupData = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupTools = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.imageListTree = new System.Windows.Forms.ImageList(this.components);
            this.popupMenuTreeItemLogger = new DevExpress.XtraBars.PopupMenu(this.components);
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanelTree = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockPanelClient = new System.Windows.Forms.Panel();
            this.defaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.imageListRecentEvaluations = new DevExpress.Utils.ImageCollection(this.components);
            this.openFileDialogEvaluation = new System.Windows.Forms.OpenFileDialog();
            this.popupMenuChannels = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuSelected = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuTreeItemAreaSite = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuTreeItemRoot = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuHome = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuUnits = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuModems = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuAutoDownload = new DevExpress.XtraBars.PopupMenu(this.components);
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainerBottom)).BeginInit();
            this.popupControlContainerBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainerRight)).BeginInit();
            this.popupControlContainerRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlRecentFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgressItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuItemNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuItemView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuHangUpModem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuAutoDownloadStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuTreeItemLogger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.dockPanelTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageListRecentEvaluations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuChannels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuTreeItemAreaSite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuTreeItemRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuHome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuModems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuAutoDownload)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ApplicationButtonDropDownControl = this.applicationMenu;
            this.ribbon.ApplicationButtonKeyTip = "F";
            resources.ApplyResources(this.ribbon, "ribbon");
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Images = this.imageList16x16;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.barButtonProgramming,
            this.barButtonOptions,
            this.pbProgress,
            this.barButtonEvaluate,
            this.barButtonDownload,
            this.barButtonItemEvaluate,
            this.miShowSourceData,
            this.barButtonAbout,
            this.barButtonFileNew,
            this.barButtonFileOpen,
            this.barButtonExit,
            this.barButtonLanguage,
            this.barButtonItemHelp,
            this.barButtonOnlineMonitor,
            this.barButtonToolBarEvaluate,
            this.barButtonItemNew,
            this.barButtonItemOpen,
            this.barButtonItemDelete,
            this.barButtonItemEvaluation,
            this.barButtonItemUnits,
            this.barButtonItemModem,
            this.barButtonItemLoggerAddress,
            this.barButtonItemLoggerNetwork,
            this.barButtonImport35,
            this.barButtonItemDataUtil,
            this.barButtonItemPrint,
            this.barButtonItemExport,
            this.barButtonView,
            this.barSubItemFolderList,
            this.barButtonFolderList,
            this.barButtonStatusbar,
            this.barButtonItem1,
            this.barButtonRefresh,
            this.barButtonLog,
            this.barSubItemSkin,
            this.barButtonSkinGreen,
            this.barButtonSkinBlue,
            this.barButtonSkinBlack,
            this.barButtonSkinSilver,
            this.barButtonCopy,
            this.barButtonItemTechnicalInformation,
            this.barButtonItemReset,
            this.barButtonItemContents,
            this.barButtonItemHowTo,
            this.barButtonItemHelpEvaluation,
            this.barButtonItemHelpPdf,
            this.barButtonItemHelpRtf,
            this.barButtonItemNewAutoDownload,
            this.barButtonItemModemStatus,
            this.barButtonItemAutoDownload,
            this.barButtonItemInterface,
            this.barButtonItemShowAutoDownload,
            this.barButtonItemDisableAutoDownload,
            this.barButtonItemEnableAutoDownload,
            this.barButtonItemHangUp,
            this.barButtonItemLCDLanguage,
            this.barButtonItemScheduleNow,
            this.barButtonItem2,
            this.barButtonItemSaveDataTo,
            this.barButtonItemCopyDataFrom});
            this.ribbon.LargeImages = this.imageList32x32;
            this.ribbon.MaxItemId = 84;
            this.ribbon.Name = "ribbon";
            this.ribbon.PageHeaderItemLinks.Add(this.barButtonItemHelp);
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageHome,
            this.ribbonPageHelp,
            this.ribbonPageMore});
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.pbProgressItem});
            this.ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.Toolbar.ItemLinks.Add(this.barButtonProgramming);
            this.ribbon.Toolbar.ItemLinks.Add(this.barButtonDownload);
            this.ribbon.Toolbar.ItemLinks.Add(this.barButtonToolBarEvaluate);
            // 
            // applicationMenu
            // 
            this.applicationMenu.BottomPaneControlContainer = this.popupControlContainerBottom;
            this.applicationMenu.ItemLinks.Add(this.barButtonFileNew, true);
            this.applicationMenu.ItemLinks.Add(this.barButtonFileOpen);
            this.applicationMenu.ItemLinks.Add(this.barButtonAbout, true);
            this.applicationMenu.ItemLinks.Add(this.barButtonExit, true);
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
            this.popupControlContainerBottom.Controls.Add(this.simpleButtonShowOptions);
            this.popupControlContainerBottom.Controls.Add(this.buttonExitApplication);
            resources.ApplyResources(this.popupControlContainerBottom, "popupControlContainerBottom");
            this.popupControlContainerBottom.Name = "popupControlContainerBottom";
            this.popupControlContainerBottom.Ribbon = this.ribbon;
            // 
            // simpleButtonShowOptions
            // 
            this.simpleButtonShowOptions.ImageIndex = 7;
            this.simpleButtonShowOptions.ImageList = this.imageList16x16;
            resources.ApplyResources(this.simpleButtonShowOptions, "simpleButtonShowOptions");
            this.simpleButtonShowOptions.Name = "simpleButtonShowOptions";
            this.simpleButtonShowOptions.Click += new System.EventHandler(this.simpleButtonShowOptions_Click);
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
            this.imageList16x16.Images.SetKeyName(17, "encoding_16.bmp");
            this.imageList16x16.Images.SetKeyName(18, "views_16.bmp");
            this.imageList16x16.Images.SetKeyName(19, "delete_x_16.bmp");
            this.imageList16x16.Images.SetKeyName(20, "select_16.bmp");
            this.imageList16x16.Images.SetKeyName(21, "copy_clipboard_16.bmp");
            this.imageList16x16.Images.SetKeyName(22, "pdf_small.bmp");
            this.imageList16x16.Images.SetKeyName(23, "word_small.bmp");
            this.imageList16x16.Images.SetKeyName(24, "disconnect16_d.bmp");
            this.imageList16x16.Images.SetKeyName(25, "connect16.bmp");
            this.imageList16x16.Images.SetKeyName(26, "CDLWin download 16x16.bmp");
            this.imageList16x16.Images.SetKeyName(27, "CDLWin download 16x16 disabled.bmp");
            this.imageList16x16.Images.SetKeyName(28, "timer_16.bmp");
            this.imageList16x16.Images.SetKeyName(29, "export_data16.bmp");
            this.imageList16x16.Images.SetKeyName(30, "import_data16.bmp");
            // 
            // buttonExitApplication
            // 
            this.buttonExitApplication.AllowFocus = false;
            this.buttonExitApplication.ImageIndex = 0;
            this.buttonExitApplication.ImageList = this.imageList16x16;
            resources.ApplyResources(this.buttonExitApplication, "buttonExitApplication");
            this.buttonExitApplication.Name = "buttonExitApplication";
            this.buttonExitApplication.Click += new System.EventHandler(this.buttonExitApplication_Click);
            // 
            // barButtonFileNew
            // 
            resources.ApplyResources(this.barButtonFileNew, "barButtonFileNew");
            this.barButtonFileNew.Id = 17;
            this.barButtonFileNew.ImageIndex = 1;
            this.barButtonFileNew.LargeImageIndex = 1;
            this.barButtonFileNew.Name = "barButtonFileNew";
            this.barButtonFileNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonFileNew_ItemClick);
            // 
            // barButtonFileOpen
            // 
            resources.ApplyResources(this.barButtonFileOpen, "barButtonFileOpen");
            this.barButtonFileOpen.Id = 18;
            this.barButtonFileOpen.ImageIndex = 2;
            this.barButtonFileOpen.LargeImageIndex = 2;
            this.barButtonFileOpen.Name = "barButtonFileOpen";
            this.barButtonFileOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonFileOpen_ItemClick);
            // 
            // barButtonAbout
            // 
            resources.ApplyResources(this.barButtonAbout, "barButtonAbout");
            this.barButtonAbout.Id = 16;
            this.barButtonAbout.ImageIndex = 3;
            this.barButtonAbout.LargeImageIndex = 3;
            this.barButtonAbout.Name = "barButtonAbout";
            this.barButtonAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAbout_ItemClick);
            // 
            // barButtonExit
            // 
            resources.ApplyResources(this.barButtonExit, "barButtonExit");
            this.barButtonExit.Id = 19;
            this.barButtonExit.ImageIndex = 0;
            this.barButtonExit.LargeImageIndex = 0;
            this.barButtonExit.Name = "barButtonExit";
            this.barButtonExit.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonExit_ItemClick);
            // 
            // popupControlContainerRight
            // 
            this.popupControlContainerRight.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupControlContainerRight.Controls.Add(this.panelControlRecentFiles);
            this.popupControlContainerRight.Controls.Add(this.labelControl1);
            this.popupControlContainerRight.Controls.Add(this.panelControl1);
            resources.ApplyResources(this.popupControlContainerRight, "popupControlContainerRight");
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
            // barButtonOptions
            // 
            resources.ApplyResources(this.barButtonOptions, "barButtonOptions");
            this.barButtonOptions.Id = 2;
            this.barButtonOptions.ImageIndex = 7;
            this.barButtonOptions.LargeImageIndex = 7;
            this.barButtonOptions.Name = "barButtonOptions";
            this.barButtonOptions.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonOptions.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonOptions_ItemClick);
            // 
            // pbProgress
            // 
            this.pbProgress.Edit = this.pbProgressItem;
            this.pbProgress.Id = 5;
            this.pbProgress.Name = "pbProgress";
            resources.ApplyResources(this.pbProgress, "pbProgress");
            // 
            // pbProgressItem
            // 
            this.pbProgressItem.Name = "pbProgressItem";
            // 
            // barButtonEvaluate
            // 
            resources.ApplyResources(this.barButtonEvaluate, "barButtonEvaluate");
            this.barButtonEvaluate.Id = 6;
            this.barButtonEvaluate.ImageIndex = 6;
            this.barButtonEvaluate.LargeImageIndex = 6;
            this.barButtonEvaluate.Name = "barButtonEvaluate";
            this.barButtonEvaluate.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonEvaluate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonEvaluate_ItemClick);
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
            // barButtonItemEvaluate
            // 
            resources.ApplyResources(this.barButtonItemEvaluate, "barButtonItemEvaluate");
            this.barButtonItemEvaluate.Id = 11;
            this.barButtonItemEvaluate.ImageIndex = 6;
            this.barButtonItemEvaluate.LargeImageIndex = 6;
            this.barButtonItemEvaluate.Name = "barButtonItemEvaluate";
            // 
            // miShowSourceData
            // 
            resources.ApplyResources(this.miShowSourceData, "miShowSourceData");
            this.miShowSourceData.Id = 12;
            this.miShowSourceData.ImageIndex = 17;
            this.miShowSourceData.LargeImageIndex = 17;
            this.miShowSourceData.Name = "miShowSourceData";
            this.miShowSourceData.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.miShowSourceData.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.miShowSourceData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonShowSourceData_ItemClick);
            // 
            // barButtonLanguage
            // 
            resources.ApplyResources(this.barButtonLanguage, "barButtonLanguage");
            this.barButtonLanguage.Id = 20;
            this.barButtonLanguage.ImageIndex = 15;
            this.barButtonLanguage.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L));
            this.barButtonLanguage.LargeImageIndex = 15;
            this.barButtonLanguage.Name = "barButtonLanguage";
            this.barButtonLanguage.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonLanguage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonLanguage_ItemClick);
            // 
            // barButtonItemHelp
            // 
            resources.ApplyResources(this.barButtonItemHelp, "barButtonItemHelp");
            this.barButtonItemHelp.Id = 21;
            this.barButtonItemHelp.ImageIndex = 8;
            this.barButtonItemHelp.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F1);
            this.barButtonItemHelp.LargeImageIndex = 8;
            this.barButtonItemHelp.Name = "barButtonItemHelp";
            this.barButtonItemHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonHelp_ItemClick);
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
            // barButtonToolBarEvaluate
            // 
            resources.ApplyResources(this.barButtonToolBarEvaluate, "barButtonToolBarEvaluate");
            this.barButtonToolBarEvaluate.Id = 26;
            this.barButtonToolBarEvaluate.ImageIndex = 6;
            this.barButtonToolBarEvaluate.LargeImageIndex = 6;
            this.barButtonToolBarEvaluate.Name = "barButtonToolBarEvaluate";
            this.barButtonToolBarEvaluate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonEvaluate_ItemClick);
            // 
            // barButtonItemNew
            // 
            this.barButtonItemNew.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.barButtonItemNew, "barButtonItemNew");
            this.barButtonItemNew.DropDownControl = this.popupMenuItemNew;
            this.barButtonItemNew.Id = 27;
            this.barButtonItemNew.ImageIndex = 1;
            this.barButtonItemNew.LargeImageIndex = 1;
            this.barButtonItemNew.Name = "barButtonItemNew";
            this.barButtonItemNew.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.barButtonItemNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonNew_ItemClick);
            // 
            // popupMenuItemNew
            // 
            this.popupMenuItemNew.ItemLinks.Add(this.barButtonItemEvaluation);
            this.popupMenuItemNew.ItemLinks.Add(this.barButtonItemUnits, true);
            this.popupMenuItemNew.ItemLinks.Add(this.barButtonItemModem);
            this.popupMenuItemNew.ItemLinks.Add(this.barButtonItemLoggerAddress);
            this.popupMenuItemNew.ItemLinks.Add(this.barButtonItemLoggerNetwork);
            this.popupMenuItemNew.ItemLinks.Add(this.barButtonItemNewAutoDownload);
            this.popupMenuItemNew.Name = "popupMenuItemNew";
            this.popupMenuItemNew.Ribbon = this.ribbon;
            // 
            // barButtonItemEvaluation
            // 
            resources.ApplyResources(this.barButtonItemEvaluation, "barButtonItemEvaluation");
            this.barButtonItemEvaluation.Id = 31;
            this.barButtonItemEvaluation.Name = "barButtonItemEvaluation";
            this.barButtonItemEvaluation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEvaluation_ItemClick);
            // 
            // barButtonItemUnits
            // 
            resources.ApplyResources(this.barButtonItemUnits, "barButtonItemUnits");
            this.barButtonItemUnits.Id = 32;
            this.barButtonItemUnits.Name = "barButtonItemUnits";
            this.barButtonItemUnits.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemUnits_ItemClick);
            // 
            // barButtonItemModem
            // 
            resources.ApplyResources(this.barButtonItemModem, "barButtonItemModem");
            this.barButtonItemModem.Id = 33;
            this.barButtonItemModem.Name = "barButtonItemModem";
            this.barButtonItemModem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemModem_ItemClick);
            // 
            // barButtonItemLoggerAddress
            // 
            resources.ApplyResources(this.barButtonItemLoggerAddress, "barButtonItemLoggerAddress");
            this.barButtonItemLoggerAddress.Id = 34;
            this.barButtonItemLoggerAddress.Name = "barButtonItemLoggerAddress";
            this.barButtonItemLoggerAddress.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barButtonItemLoggerNetwork
            // 
            resources.ApplyResources(this.barButtonItemLoggerNetwork, "barButtonItemLoggerNetwork");
            this.barButtonItemLoggerNetwork.Id = 35;
            this.barButtonItemLoggerNetwork.Name = "barButtonItemLoggerNetwork";
            this.barButtonItemLoggerNetwork.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barButtonItemNewAutoDownload
            // 
            resources.ApplyResources(this.barButtonItemNewAutoDownload, "barButtonItemNewAutoDownload");
            this.barButtonItemNewAutoDownload.Id = 70;
            this.barButtonItemNewAutoDownload.Name = "barButtonItemNewAutoDownload";
            this.barButtonItemNewAutoDownload.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewAutoDownload_ItemClick);
            // 
            // barButtonItemOpen
            // 
            resources.ApplyResources(this.barButtonItemOpen, "barButtonItemOpen");
            this.barButtonItemOpen.Id = 28;
            this.barButtonItemOpen.ImageIndex = 2;
            this.barButtonItemOpen.LargeImageIndex = 2;
            this.barButtonItemOpen.Name = "barButtonItemOpen";
            this.barButtonItemOpen.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.barButtonItemOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonOpen_ItemClick);
            // 
            // barButtonItemDelete
            // 
            resources.ApplyResources(this.barButtonItemDelete, "barButtonItemDelete");
            this.barButtonItemDelete.Id = 29;
            this.barButtonItemDelete.ImageIndex = 19;
            this.barButtonItemDelete.LargeImageIndex = 19;
            this.barButtonItemDelete.Name = "barButtonItemDelete";
            this.barButtonItemDelete.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            this.barButtonItemDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDelete_ItemClick);
            // 
            // barButtonImport35
            // 
            resources.ApplyResources(this.barButtonImport35, "barButtonImport35");
            this.barButtonImport35.Id = 37;
            this.barButtonImport35.ImageIndex = 11;
            this.barButtonImport35.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q));
            this.barButtonImport35.LargeImageIndex = 11;
            this.barButtonImport35.Name = "barButtonImport35";
            this.barButtonImport35.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonImport35.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonImport35_ItemClick);
            // 
            // barButtonItemDataUtil
            // 
            resources.ApplyResources(this.barButtonItemDataUtil, "barButtonItemDataUtil");
            this.barButtonItemDataUtil.Id = 38;
            this.barButtonItemDataUtil.ImageIndex = 14;
            this.barButtonItemDataUtil.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W));
            this.barButtonItemDataUtil.LargeImageIndex = 14;
            this.barButtonItemDataUtil.Name = "barButtonItemDataUtil";
            this.barButtonItemDataUtil.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonItemDataUtil.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonDataUtil_ItemClick);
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
            // barButtonView
            // 
            this.barButtonView.ActAsDropDown = true;
            this.barButtonView.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.barButtonView, "barButtonView");
            this.barButtonView.DropDownControl = this.popupMenuItemView;
            this.barButtonView.Id = 45;
            this.barButtonView.ImageIndex = 18;
            this.barButtonView.LargeImageIndex = 18;
            this.barButtonView.Name = "barButtonView";
            // 
            // popupMenuItemView
            // 
            this.popupMenuItemView.ItemLinks.Add(this.barButtonFolderList);
            this.popupMenuItemView.ItemLinks.Add(this.barButtonLog);
            this.popupMenuItemView.ItemLinks.Add(this.barButtonStatusbar);
            this.popupMenuItemView.ItemLinks.Add(this.barSubItemSkin, true);
            this.popupMenuItemView.ItemLinks.Add(this.barButtonRefresh, true);
            this.popupMenuItemView.ItemLinks.Add(this.barButtonItemReset);
            this.popupMenuItemView.Name = "popupMenuItemView";
            this.popupMenuItemView.Ribbon = this.ribbon;
            // 
            // barButtonFolderList
            // 
            this.barButtonFolderList.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barButtonFolderList, "barButtonFolderList");
            this.barButtonFolderList.Id = 47;
            this.barButtonFolderList.Name = "barButtonFolderList";
            this.barButtonFolderList.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonFolderList_DownChanged);
            // 
            // barButtonLog
            // 
            this.barButtonLog.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barButtonLog, "barButtonLog");
            this.barButtonLog.Id = 51;
            this.barButtonLog.Name = "barButtonLog";
            this.barButtonLog.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonLog_DownChanged);
            // 
            // barButtonStatusbar
            // 
            this.barButtonStatusbar.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barButtonStatusbar, "barButtonStatusbar");
            this.barButtonStatusbar.Id = 48;
            this.barButtonStatusbar.Name = "barButtonStatusbar";
            this.barButtonStatusbar.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonStatusbar_DownChanged);
            // 
            // barSubItemSkin
            // 
            resources.ApplyResources(this.barSubItemSkin, "barSubItemSkin");
            this.barSubItemSkin.Id = 52;
            this.barSubItemSkin.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonSkinGreen),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonSkinBlue),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonSkinBlack),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonSkinSilver)});
            this.barSubItemSkin.Name = "barSubItemSkin";
            // 
            // barButtonSkinGreen
            // 
            this.barButtonSkinGreen.AllowAllUp = true;
            this.barButtonSkinGreen.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barButtonSkinGreen, "barButtonSkinGreen");
            this.barButtonSkinGreen.GroupIndex = 1;
            this.barButtonSkinGreen.Id = 53;
            this.barButtonSkinGreen.Name = "barButtonSkinGreen";
            this.barButtonSkinGreen.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSkinGreen_DownChanged);
            // 
            // barButtonSkinBlue
            // 
            this.barButtonSkinBlue.AllowAllUp = true;
            this.barButtonSkinBlue.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barButtonSkinBlue, "barButtonSkinBlue");
            this.barButtonSkinBlue.GroupIndex = 1;
            this.barButtonSkinBlue.Id = 54;
            this.barButtonSkinBlue.Name = "barButtonSkinBlue";
            this.barButtonSkinBlue.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSkinBlue_DownChanged);
            // 
            // barButtonSkinBlack
            // 
            this.barButtonSkinBlack.AllowAllUp = true;
            this.barButtonSkinBlack.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barButtonSkinBlack, "barButtonSkinBlack");
            this.barButtonSkinBlack.GroupIndex = 1;
            this.barButtonSkinBlack.Id = 55;
            this.barButtonSkinBlack.Name = "barButtonSkinBlack";
            this.barButtonSkinBlack.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSkinBlack_DownChanged);
            // 
            // barButtonSkinSilver
            // 
            this.barButtonSkinSilver.AllowAllUp = true;
            this.barButtonSkinSilver.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(this.barButtonSkinSilver, "barButtonSkinSilver");
            this.barButtonSkinSilver.GroupIndex = 1;
            this.barButtonSkinSilver.Id = 56;
            this.barButtonSkinSilver.Name = "barButtonSkinSilver";
            this.barButtonSkinSilver.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSkinSilver_DownChanged);
            // 
            // barButtonRefresh
            // 
            resources.ApplyResources(this.barButtonRefresh, "barButtonRefresh");
            this.barButtonRefresh.Id = 50;
            this.barButtonRefresh.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
            this.barButtonRefresh.Name = "barButtonRefresh";
            this.barButtonRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonRefresh_ItemClick);
            // 
            // barButtonItemReset
            // 
            resources.ApplyResources(this.barButtonItemReset, "barButtonItemReset");
            this.barButtonItemReset.Id = 64;
            this.barButtonItemReset.Name = "barButtonItemReset";
            this.barButtonItemReset.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemReset_ItemClick);
            // 
            // barSubItemFolderList
            // 
            resources.ApplyResources(this.barSubItemFolderList, "barSubItemFolderList");
            this.barSubItemFolderList.Id = 46;
            this.barSubItemFolderList.Name = "barSubItemFolderList";
            // 
            // barButtonItem1
            // 
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Id = 49;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barButtonCopy
            // 
            resources.ApplyResources(this.barButtonCopy, "barButtonCopy");
            this.barButtonCopy.Id = 59;
            this.barButtonCopy.ImageIndex = 21;
            this.barButtonCopy.LargeImageIndex = 21;
            this.barButtonCopy.Name = "barButtonCopy";
            this.barButtonCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonCopy_ItemClick);
            // 
            // barButtonItemTechnicalInformation
            // 
            resources.ApplyResources(this.barButtonItemTechnicalInformation, "barButtonItemTechnicalInformation");
            this.barButtonItemTechnicalInformation.Id = 63;
            this.barButtonItemTechnicalInformation.ImageIndex = 3;
            this.barButtonItemTechnicalInformation.LargeImageIndex = 3;
            this.barButtonItemTechnicalInformation.Name = "barButtonItemTechnicalInformation";
            this.barButtonItemTechnicalInformation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemTechnicalInformation_ItemClick);
            // 
            // barButtonItemContents
            // 
            resources.ApplyResources(this.barButtonItemContents, "barButtonItemContents");
            this.barButtonItemContents.Id = 65;
            this.barButtonItemContents.ImageIndex = 8;
            this.barButtonItemContents.LargeImageIndex = 8;
            this.barButtonItemContents.Name = "barButtonItemContents";
            this.barButtonItemContents.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemContents_ItemClick);
            // 
            // barButtonItemHowTo
            // 
            resources.ApplyResources(this.barButtonItemHowTo, "barButtonItemHowTo");
            this.barButtonItemHowTo.Id = 66;
            this.barButtonItemHowTo.ImageIndex = 8;
            this.barButtonItemHowTo.LargeImageIndex = 8;
            this.barButtonItemHowTo.Name = "barButtonItemHowTo";
            this.barButtonItemHowTo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemHowTo_ItemClick);
            // 
            // barButtonItemHelpEvaluation
            // 
            resources.ApplyResources(this.barButtonItemHelpEvaluation, "barButtonItemHelpEvaluation");
            this.barButtonItemHelpEvaluation.Id = 67;
            this.barButtonItemHelpEvaluation.ImageIndex = 8;
            this.barButtonItemHelpEvaluation.LargeImageIndex = 8;
            this.barButtonItemHelpEvaluation.Name = "barButtonItemHelpEvaluation";
            this.barButtonItemHelpEvaluation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemHelpEvaluation_ItemClick);
            // 
            // barButtonItemHelpPdf
            // 
            resources.ApplyResources(this.barButtonItemHelpPdf, "barButtonItemHelpPdf");
            this.barButtonItemHelpPdf.Id = 68;
            this.barButtonItemHelpPdf.ImageIndex = 22;
            this.barButtonItemHelpPdf.LargeImageIndex = 22;
            this.barButtonItemHelpPdf.Name = "barButtonItemHelpPdf";
            this.barButtonItemHelpPdf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemHelpPdf_ItemClick);
            // 
            // barButtonItemHelpRtf
            // 
            resources.ApplyResources(this.barButtonItemHelpRtf, "barButtonItemHelpRtf");
            this.barButtonItemHelpRtf.Id = 69;
            this.barButtonItemHelpRtf.ImageIndex = 23;
            this.barButtonItemHelpRtf.LargeImageIndex = 23;
            this.barButtonItemHelpRtf.Name = "barButtonItemHelpRtf";
            this.barButtonItemHelpRtf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemHelpRtf_ItemClick);
            // 
            // barButtonItemModemStatus
            // 
            this.barButtonItemModemStatus.ActAsDropDown = true;
            this.barButtonItemModemStatus.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItemModemStatus.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.barButtonItemModemStatus, "barButtonItemModemStatus");
            this.barButtonItemModemStatus.DropDownControl = this.popupMenuHangUpModem;
            this.barButtonItemModemStatus.Id = 71;
            this.barButtonItemModemStatus.ImageIndex = 24;
            this.barButtonItemModemStatus.Name = "barButtonItemModemStatus";
            // 
            // popupMenuHangUpModem
            // 
            this.popupMenuHangUpModem.ItemLinks.Add(this.barButtonItemHangUp);
            this.popupMenuHangUpModem.Name = "popupMenuHangUpModem";
            this.popupMenuHangUpModem.Ribbon = this.ribbon;
            this.popupMenuHangUpModem.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuHangUpModem_BeforePopup);
            // 
            // barButtonItemHangUp
            // 
            resources.ApplyResources(this.barButtonItemHangUp, "barButtonItemHangUp");
            this.barButtonItemHangUp.Id = 78;
            this.barButtonItemHangUp.Name = "barButtonItemHangUp";
            this.barButtonItemHangUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemHangUp_ItemClick);
            // 
            // barButtonItemAutoDownload
            // 
            this.barButtonItemAutoDownload.ActAsDropDown = true;
            this.barButtonItemAutoDownload.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItemAutoDownload.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.barButtonItemAutoDownload, "barButtonItemAutoDownload");
            this.barButtonItemAutoDownload.DropDownControl = this.popupMenuAutoDownloadStatus;
            this.barButtonItemAutoDownload.Id = 72;
            this.barButtonItemAutoDownload.ImageIndex = 27;
            this.barButtonItemAutoDownload.Name = "barButtonItemAutoDownload";
            // 
            // popupMenuAutoDownloadStatus
            // 
            this.popupMenuAutoDownloadStatus.ItemLinks.Add(this.barButtonItemShowAutoDownload);
            this.popupMenuAutoDownloadStatus.ItemLinks.Add(this.barButtonItemDisableAutoDownload, true);
            this.popupMenuAutoDownloadStatus.ItemLinks.Add(this.barButtonItemEnableAutoDownload);
            this.popupMenuAutoDownloadStatus.Name = "popupMenuAutoDownloadStatus";
            this.popupMenuAutoDownloadStatus.Ribbon = this.ribbon;
            // 
            // barButtonItemShowAutoDownload
            // 
            resources.ApplyResources(this.barButtonItemShowAutoDownload, "barButtonItemShowAutoDownload");
            this.barButtonItemShowAutoDownload.Id = 75;
            this.barButtonItemShowAutoDownload.Name = "barButtonItemShowAutoDownload";
            this.barButtonItemShowAutoDownload.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemShowAutoDownload_ItemClick);
            // 
            // barButtonItemDisableAutoDownload
            // 
            resources.ApplyResources(this.barButtonItemDisableAutoDownload, "barButtonItemDisableAutoDownload");
            this.barButtonItemDisableAutoDownload.Id = 76;
            this.barButtonItemDisableAutoDownload.Name = "barButtonItemDisableAutoDownload";
            this.barButtonItemDisableAutoDownload.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDisableAutoDownload_ItemClick);
            // 
            // barButtonItemEnableAutoDownload
            // 
            resources.ApplyResources(this.barButtonItemEnableAutoDownload, "barButtonItemEnableAutoDownload");
            this.barButtonItemEnableAutoDownload.Id = 77;
            this.barButtonItemEnableAutoDownload.Name = "barButtonItemEnableAutoDownload";
            this.barButtonItemEnableAutoDownload.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEnableAutoDownload_ItemClick);
            // 
            // barButtonItemInterface
            // 
            this.barButtonItemInterface.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.barButtonItemInterface, "barButtonItemInterface");
            this.barButtonItemInterface.Id = 74;
            this.barButtonItemInterface.ImageIndex = 24;
            this.barButtonItemInterface.Name = "barButtonItemInterface";
            this.barButtonItemInterface.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemInterface_ItemClick);
            // 
            // barButtonItemLCDLanguage
            // 
            resources.ApplyResources(this.barButtonItemLCDLanguage, "barButtonItemLCDLanguage");
            this.barButtonItemLCDLanguage.Id = 79;
            this.barButtonItemLCDLanguage.ImageIndex = 15;
            this.barButtonItemLCDLanguage.LargeImageIndex = 15;
            this.barButtonItemLCDLanguage.Name = "barButtonItemLCDLanguage";
            this.barButtonItemLCDLanguage.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemLCDLanguage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLCDLanguage_ItemClick);
            // 
            // barButtonItemScheduleNow
            // 
            resources.ApplyResources(this.barButtonItemScheduleNow, "barButtonItemScheduleNow");
            this.barButtonItemScheduleNow.Id = 80;
            this.barButtonItemScheduleNow.ImageIndex = 28;
            this.barButtonItemScheduleNow.LargeImageIndex = 28;
            this.barButtonItemScheduleNow.Name = "barButtonItemScheduleNow";
            this.barButtonItemScheduleNow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemScheduleNow_ItemClick);
            // 
            // barButtonItem2
            // 
            resources.ApplyResources(this.barButtonItem2, "barButtonItem2");
            this.barButtonItem2.Id = 81;
            this.barButtonItem2.ImageIndex = 1;
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewAutoDownload_ItemClick);
            // 
            // barButtonItemSaveDataTo
            // 
            resources.ApplyResources(this.barButtonItemSaveDataTo, "barButtonItemSaveDataTo");
            this.barButtonItemSaveDataTo.Id = 82;
            this.barButtonItemSaveDataTo.ImageIndex = 29;
            this.barButtonItemSaveDataTo.LargeImageIndex = 29;
            this.barButtonItemSaveDataTo.Name = "barButtonItemSaveDataTo";
            this.barButtonItemSaveDataTo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSaveDataTo_ItemClick);
            // 
            // barButtonItemCopyDataFrom
            // 
            resources.ApplyResources(this.barButtonItemCopyDataFrom, "barButtonItemCopyDataFrom");
            this.barButtonItemCopyDataFrom.Id = 83;
            this.barButtonItemCopyDataFrom.ImageIndex = 30;
            this.barButtonItemCopyDataFrom.LargeImageIndex = 30;
            this.barButtonItemCopyDataFrom.Name = "barButtonItemCopyDataFrom";
            this.barButtonItemCopyDataFrom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCopyDataFrom_ItemClick);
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
            this.imageList32x32.Images.SetKeyName(17, "encoding_32.bmp");
            this.imageList32x32.Images.SetKeyName(18, "views_32.bmp");
            this.imageList32x32.Images.SetKeyName(19, "delete_x_32.bmp");
            this.imageList32x32.Images.SetKeyName(20, "select_32.bmp");
            this.imageList32x32.Images.SetKeyName(21, "copy_clipboard_32.bmp");
            this.imageList32x32.Images.SetKeyName(22, "pdf_large.bmp");
            this.imageList32x32.Images.SetKeyName(23, "word_large.bmp");
            this.imageList32x32.Images.SetKeyName(24, "connect32.bmp");
            this.imageList32x32.Images.SetKeyName(25, "disconnect32_d.bmp");
            this.imageList32x32.Images.SetKeyName(26, "CDLWin download 32x32.bmp");
            this.imageList32x32.Images.SetKeyName(27, "CDLWin download disabled 32x32.bmp");
            this.imageList32x32.Images.SetKeyName(28, "timer_32.bmp");
            this.imageList32x32.Images.SetKeyName(29, "export_data_32.bmp");
            this.imageList32x32.Images.SetKeyName(30, "import_data_32.bmp");
            // 
            // ribbonPageHome
            // 
            this.ribbonPageHome.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupCDL,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3});
            this.ribbonPageHome.KeyTip = "H";
            this.ribbonPageHome.Name = "ribbonPageHome";
            resources.ApplyResources(this.ribbonPageHome, "ribbonPageHome");
            // 
            // ribbonPageGroupCDL
            // 
            this.ribbonPageGroupCDL.ItemLinks.Add(this.barButtonProgramming, "P");
            this.ribbonPageGroupCDL.ItemLinks.Add(this.barButtonDownload, "D");
            this.ribbonPageGroupCDL.ItemLinks.Add(this.barButtonEvaluate, "E");
            this.ribbonPageGroupCDL.ItemLinks.Add(this.barButtonOnlineMonitor, "M");
            this.ribbonPageGroupCDL.Name = "ribbonPageGroupCDL";
            this.ribbonPageGroupCDL.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroupCDL, "ribbonPageGroupCDL");
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItemNew);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItemOpen, "2");
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItemDelete, "3");
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItemPrint, "R");
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItemExport, "X");
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroup2, "ribbonPageGroup2");
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonView, "V");
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonOptions, "T");
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroup3, "ribbonPageGroup3");
            // 
            // ribbonPageHelp
            // 
            this.ribbonPageHelp.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupHelpHtml,
            this.ribbonPageGroupHelpPrintable});
            this.ribbonPageHelp.Name = "ribbonPageHelp";
            resources.ApplyResources(this.ribbonPageHelp, "ribbonPageHelp");
            // 
            // ribbonPageGroupHelpHtml
            // 
            this.ribbonPageGroupHelpHtml.ItemLinks.Add(this.barButtonItemContents);
            this.ribbonPageGroupHelpHtml.ItemLinks.Add(this.barButtonItemHowTo);
            this.ribbonPageGroupHelpHtml.ItemLinks.Add(this.barButtonItemHelpEvaluation);
            this.ribbonPageGroupHelpHtml.Name = "ribbonPageGroupHelpHtml";
            this.ribbonPageGroupHelpHtml.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroupHelpHtml, "ribbonPageGroupHelpHtml");
            // 
            // ribbonPageGroupHelpPrintable
            // 
            this.ribbonPageGroupHelpPrintable.ItemLinks.Add(this.barButtonItemHelpPdf);
            this.ribbonPageGroupHelpPrintable.ItemLinks.Add(this.barButtonItemHelpRtf);
            this.ribbonPageGroupHelpPrintable.Name = "ribbonPageGroupHelpPrintable";
            this.ribbonPageGroupHelpPrintable.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroupHelpPrintable, "ribbonPageGroupHelpPrintable");
            // 
            // ribbonPageMore
            // 
            this.ribbonPageMore.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupData,
            this.ribbonPageGroupTools,
            this.ribbonPageGroup4});
            this.ribbonPageMore.KeyTip = "M";
            this.ribbonPageMore.Name = "ribbonPageMore";
            resources.ApplyResources(this.ribbonPageMore, "ribbonPageMore");
            // 
            // ribbonPageGroupData
            // 
            this.ribbonPageGroupData.ItemLinks.Add(this.barButtonImport35);
            this.ribbonPageGroupData.ItemLinks.Add(this.barButtonItemDataUtil);
            this.ribbonPageGroupData.Name = "ribbonPageGroupData";
            this.ribbonPageGroupData.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroupData, "ribbonPageGroupData");
            // 
            // ribbonPageGroupTools
            // 
            this.ribbonPageGroupTools.ItemLinks.Add(this.barButtonLanguage);
            this.ribbonPageGroupTools.ItemLinks.Add(this.barButtonItemLCDLanguage);
            this.ribbonPageGroupTools.ItemLinks.Add(this.barButtonItemTechnicalInformation);
            this.ribbonPageGroupTools.Name = "ribbonPageGroupTools";
            this.ribbonPageGroupTools.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroupTools, "ribbonPageGroupTools");
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.miShowSourceData);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.ShowCaptionButton = false;
            resources.ApplyResources(this.ribbonPageGroup4, "ribbonPageGroup4");
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.pbProgress);
            this.ribbonStatusBar.ItemLinks.Add(this.barButtonItemAutoDownload);
            this.ribbonStatusBar.ItemLinks.Add(this.barButtonItemModemStatus);
            this.ribbonStatusBar.ItemLinks.Add(this.barButtonItemInterface);
            resources.ApplyResources(this.ribbonStatusBar, "ribbonStatusBar");
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            // 
            // imageListTree
            // 
            this.imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTree.ImageStream")));
            this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTree.Images.SetKeyName(0, "Folder 16x16.ico");
            this.imageListTree.Images.SetKeyName(1, "document.png");
            this.imageListTree.Images.SetKeyName(2, "web_download16_h.png");
            this.imageListTree.Images.SetKeyName(3, "window_options_16_h.png");
            this.imageListTree.Images.SetKeyName(4, "question_mark_16_h.png");
            this.imageListTree.Images.SetKeyName(5, "about_16_h.png");
            // 
            // popupMenuTreeItemLogger
            // 
            this.popupMenuTreeItemLogger.ItemLinks.Add(this.barButtonProgramming);
            this.popupMenuTreeItemLogger.ItemLinks.Add(this.barButtonDownload);
            this.popupMenuTreeItemLogger.ItemLinks.Add(this.barButtonEvaluate);
            this.popupMenuTreeItemLogger.ItemLinks.Add(this.barButtonOnlineMonitor);
            this.popupMenuTreeItemLogger.ItemLinks.Add(this.barButtonItemOpen, true);
            this.popupMenuTreeItemLogger.ItemLinks.Add(this.barButtonItemSaveDataTo, true);
            this.popupMenuTreeItemLogger.ItemLinks.Add(this.barButtonItemCopyDataFrom);
            this.popupMenuTreeItemLogger.ItemLinks.Add(this.barButtonItemDelete);
            this.popupMenuTreeItemLogger.ItemLinks.Add(this.miShowSourceData, true);
            this.popupMenuTreeItemLogger.Name = "popupMenuTreeItemLogger";
            this.popupMenuTreeItemLogger.Ribbon = this.ribbon;
            // 
            // dockManager
            // 
            this.dockManager.Form = this;
            this.dockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanelTree});
            this.dockManager.SerializationOptions.RestoreDockPanelsText = false;
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // dockPanelTree
            // 
            this.dockPanelTree.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("dockPanelTree.Appearance.BackColor")));
            this.dockPanelTree.Appearance.Options.UseBackColor = true;
            this.dockPanelTree.Controls.Add(this.dockPanel1_Container);
            this.dockPanelTree.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockPanelTree.ID = new System.Guid("c067143b-a65f-4fd6-93ad-e3da758a9a33");
            resources.ApplyResources(this.dockPanelTree, "dockPanelTree");
            this.dockPanelTree.Name = "dockPanelTree";
            this.dockPanelTree.OriginalSize = new System.Drawing.Size(149, 200);
            this.dockPanelTree.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dockPanelTree_ClosedPanel);
            // 
            // dockPanel1_Container
            // 
            resources.ApplyResources(this.dockPanel1_Container, "dockPanel1_Container");
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            // 
            // dockPanelClient
            // 
            resources.ApplyResources(this.dockPanelClient, "dockPanelClient");
            this.dockPanelClient.Name = "dockPanelClient";
            // 
            // defaultLookAndFeel
            // 
            this.defaultLookAndFeel.LookAndFeel.SkinName = "Office 2007 Silver";
            // 
            // imageListRecentEvaluations
            // 
            resources.ApplyResources(this.imageListRecentEvaluations, "imageListRecentEvaluations");
            this.imageListRecentEvaluations.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageListRecentEvaluations.ImageStream")));
            // 
            // openFileDialogEvaluation
            // 
            resources.ApplyResources(this.openFileDialogEvaluation, "openFileDialogEvaluation");
            // 
            // popupMenuChannels
            // 
            this.popupMenuChannels.ItemLinks.Add(this.barButtonItemOpen);
            this.popupMenuChannels.ItemLinks.Add(this.barButtonItemDelete);
            this.popupMenuChannels.ItemLinks.Add(this.barButtonEvaluate, true);
            this.popupMenuChannels.ItemLinks.Add(this.barButtonCopy, true);
            this.popupMenuChannels.ItemLinks.Add(this.barButtonItemPrint);
            this.popupMenuChannels.ItemLinks.Add(this.barButtonItemExport);
            this.popupMenuChannels.Name = "popupMenuChannels";
            this.popupMenuChannels.Ribbon = this.ribbon;
            // 
            // popupMenuSelected
            // 
            this.popupMenuSelected.ItemLinks.Add(this.barButtonEvaluate);
            this.popupMenuSelected.ItemLinks.Add(this.barButtonCopy, true);
            this.popupMenuSelected.ItemLinks.Add(this.barButtonItemPrint);
            this.popupMenuSelected.ItemLinks.Add(this.barButtonItemExport);
            this.popupMenuSelected.Name = "popupMenuSelected";
            this.popupMenuSelected.Ribbon = this.ribbon;
            // 
            // popupMenuTreeItemAreaSite
            // 
            this.popupMenuTreeItemAreaSite.ItemLinks.Add(this.barButtonEvaluate);
            this.popupMenuTreeItemAreaSite.ItemLinks.Add(this.barButtonItemSaveDataTo, true);
            this.popupMenuTreeItemAreaSite.ItemLinks.Add(this.barButtonItemCopyDataFrom);
            this.popupMenuTreeItemAreaSite.ItemLinks.Add(this.barButtonItemDelete);
            this.popupMenuTreeItemAreaSite.Name = "popupMenuTreeItemAreaSite";
            this.popupMenuTreeItemAreaSite.Ribbon = this.ribbon;
            // 
            // popupMenuTreeItemRoot
            // 
            this.popupMenuTreeItemRoot.ItemLinks.Add(this.barButtonEvaluate, true);
            this.popupMenuTreeItemRoot.ItemLinks.Add(this.barButtonItemSaveDataTo, true);
            this.popupMenuTreeItemRoot.ItemLinks.Add(this.barButtonItemCopyDataFrom);
            this.popupMenuTreeItemRoot.Name = "popupMenuTreeItemRoot";
            this.popupMenuTreeItemRoot.Ribbon = this.ribbon;
            // 
            // popupMenuHome
            // 
            this.popupMenuHome.ItemLinks.Add(this.barButtonItemOpen);
            this.popupMenuHome.ItemLinks.Add(this.barButtonItemDelete, true);
            this.popupMenuHome.Name = "popupMenuHome";
            this.popupMenuHome.Ribbon = this.ribbon;
            // 
            // popupMenuUnits
            // 
            this.popupMenuUnits.ItemLinks.Add(this.barButtonItemOpen);
            this.popupMenuUnits.ItemLinks.Add(this.barButtonItemDelete);
            this.popupMenuUnits.ItemLinks.Add(this.barButtonCopy, true);
            this.popupMenuUnits.ItemLinks.Add(this.barButtonItemPrint);
            this.popupMenuUnits.ItemLinks.Add(this.barButtonItemExport);
            this.popupMenuUnits.Name = "popupMenuUnits";
            this.popupMenuUnits.Ribbon = this.ribbon;
            // 
            // popupMenuModems
            // 
            this.popupMenuModems.ItemLinks.Add(this.barButtonItemOpen);
            this.popupMenuModems.ItemLinks.Add(this.barButtonItemDelete);
            this.popupMenuModems.ItemLinks.Add(this.barButtonCopy, true);
            this.popupMenuModems.ItemLinks.Add(this.barButtonItemPrint);
            this.popupMenuModems.ItemLinks.Add(this.barButtonItemExport);
            this.popupMenuModems.Name = "popupMenuModems";
            this.popupMenuModems.Ribbon = this.ribbon;
            // 
            // popupMenuAutoDownload
            // 
            this.popupMenuAutoDownload.ItemLinks.Add(this.barButtonItem2);
            this.popupMenuAutoDownload.ItemLinks.Add(this.barButtonItemOpen);
            this.popupMenuAutoDownload.ItemLinks.Add(this.barButtonItemDelete);
            this.popupMenuAutoDownload.ItemLinks.Add(this.barButtonCopy, true);
            this.popupMenuAutoDownload.ItemLinks.Add(this.barButtonItemPrint);
            this.popupMenuAutoDownload.ItemLinks.Add(this.barButtonItemExport);
            this.popupMenuAutoDownload.ItemLinks.Add(this.barButtonItemScheduleNow, true);
            this.popupMenuAutoDownload.Name = "popupMenuAutoDownload";
            this.popupMenuAutoDownload.Ribbon = this.ribbon;
            // 
            // FormBrowse
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.popupControlContainerRight);
            this.Controls.Add(this.popupControlContainerBottom);
            this.Controls.Add(this.dockPanelClient);
            this.Controls.Add(this.dockPanelTree);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.KeyPreview = true;
            this.Name = "FormBrowse";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormBrowse_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormBrowse_FormClosed);
            this.Load += new System.EventHandler(this.FormBrowse_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormBrowse_KeyDown);
            this.Resize += new System.EventHandler(this.FoMain_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainerBottom)).EndInit();
            this.popupControlContainerBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainerRight)).EndInit();
            this.popupControlContainerRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlRecentFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgressItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuItemNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuItemView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuHangUpModem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuAutoDownloadStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuTreeItemLogger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.dockPanelTree.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageListRecentEvaluations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuChannels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuTreeItemAreaSite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuTreeItemRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuHome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuModems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuAutoDownload)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageHome;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupCDL;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.BarButtonItem barButtonProgramming;
        private DevExpress.XtraBars.BarButtonItem barButtonOptions;
        private DevExpress.XtraBars.BarEditItem pbProgress;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar pbProgressItem;
        private DevExpress.XtraBars.BarButtonItem barButtonEvaluate;
        private System.Windows.Forms.ImageList imageListTree;
        private DevExpress.XtraBars.BarButtonItem barButtonDownload;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarButtonItem barButtonItemEvaluate;
        private DevExpress.XtraBars.BarButtonItem miShowSourceData;
        private DevExpress.XtraBars.Ribbon.ApplicationMenu applicationMenu;
        private DevExpress.XtraBars.BarButtonItem barButtonAbout;
        private DevExpress.XtraBars.BarButtonItem barButtonFileNew;
        private DevExpress.XtraBars.BarButtonItem barButtonFileOpen;
        private DevExpress.XtraBars.BarButtonItem barButtonExit;
        private System.Windows.Forms.ImageList imageList16x16;
        private System.Windows.Forms.ImageList imageList32x32;
        private DevExpress.XtraBars.BarButtonItem barButtonLanguage;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageMore;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupTools;
        private DevExpress.XtraBars.BarButtonItem barButtonItemHelp;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.Docking.DockManager dockManager;
        private DevExpress.XtraBars.PopupMenu popupMenuTreeItemLogger;
        private DevExpress.XtraBars.BarButtonItem barButtonOnlineMonitor;
        private DevExpress.XtraBars.BarButtonItem barButtonToolBarEvaluate;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNew;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOpen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDelete;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelTree;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private System.Windows.Forms.Panel dockPanelClient;
        private DevExpress.XtraBars.PopupMenu popupMenuItemNew;
        private DevExpress.XtraBars.BarButtonItem barButtonItemEvaluation;
        private DevExpress.XtraBars.BarButtonItem barButtonItemUnits;
        private DevExpress.XtraBars.BarButtonItem barButtonItemModem;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLoggerAddress;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLoggerNetwork;
        private DevExpress.XtraBars.BarButtonItem barButtonImport35;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDataUtil;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPrint;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExport;
        private DevExpress.XtraBars.BarButtonItem barButtonView;
        private DevExpress.XtraBars.BarSubItem barSubItemFolderList;
        private DevExpress.XtraBars.BarButtonItem barButtonFolderList;
        private DevExpress.XtraBars.PopupMenu popupMenuItemView;
        private DevExpress.XtraBars.BarButtonItem barButtonStatusbar;
        private DevExpress.XtraBars.BarButtonItem barButtonRefresh;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonLog;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel;
        private DevExpress.XtraBars.BarSubItem barSubItemSkin;
        private DevExpress.XtraBars.BarButtonItem barButtonSkinGreen;
        private DevExpress.XtraBars.BarButtonItem barButtonSkinBlue;
        private DevExpress.XtraBars.BarButtonItem barButtonSkinBlack;
        private DevExpress.XtraBars.BarButtonItem barButtonSkinSilver;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainerRight;
        private DevExpress.XtraEditors.PanelControl panelControlRecentFiles;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.Utils.ImageCollection imageListRecentEvaluations;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainerBottom;
        private DevExpress.XtraEditors.SimpleButton buttonExitApplication;
        private System.Windows.Forms.OpenFileDialog openFileDialogEvaluation;
        private DevExpress.XtraBars.PopupMenu popupMenuChannels;
        private DevExpress.XtraBars.BarButtonItem barButtonCopy;
        private DevExpress.XtraBars.PopupMenu popupMenuSelected;
        private DevExpress.XtraBars.PopupMenu popupMenuTreeItemAreaSite;
        private DevExpress.XtraBars.PopupMenu popupMenuTreeItemRoot;
        private DevExpress.XtraBars.PopupMenu popupMenuHome;
        private DevExpress.XtraBars.BarButtonItem barButtonItemTechnicalInformation;
        private DevExpress.XtraBars.BarButtonItem barButtonItemReset;
        private DevExpress.XtraBars.BarButtonItem barButtonItemContents;
        private DevExpress.XtraBars.BarButtonItem barButtonItemHowTo;
        private DevExpress.XtraBars.BarButtonItem barButtonItemHelpEvaluation;
        private DevExpress.XtraBars.BarButtonItem barButtonItemHelpPdf;
        private DevExpress.XtraBars.BarButtonItem barButtonItemHelpRtf;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageHelp;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupHelpHtml;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupHelpPrintable;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupData;
        private DevExpress.XtraEditors.SimpleButton simpleButtonShowOptions;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNewAutoDownload;
        private DevExpress.XtraBars.BarButtonItem barButtonItemModemStatus;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAutoDownload;
        private DevExpress.XtraBars.BarButtonItem barButtonItemInterface;
        private DevExpress.XtraBars.BarButtonItem barButtonItemShowAutoDownload;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDisableAutoDownload;
        private DevExpress.XtraBars.BarButtonItem barButtonItemEnableAutoDownload;
        private DevExpress.XtraBars.PopupMenu popupMenuAutoDownloadStatus;
        private DevExpress.XtraBars.PopupMenu popupMenuUnits;
        private DevExpress.XtraBars.PopupMenu popupMenuModems;
        private DevExpress.XtraBars.PopupMenu popupMenuAutoDownload;
        private DevExpress.XtraBars.BarButtonItem barButtonItemHangUp;
        private DevExpress.XtraBars.PopupMenu popupMenuHangUpModem;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLCDLanguage;
        private DevExpress.XtraBars.BarButtonItem barButtonItemScheduleNow;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSaveDataTo;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCopyDataFrom;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
    }
}
