/*
 * Main ribbon window that hosts the folder tree in a left dock panel and one content frame at a
 * time in dockPanelClient, with that frame always at Controls[0]. Tree selection reaches
 * DoLoadFrame through the static LoadFrame; it reuses or rebuilds the frame and records the choice
 * as the starting folder for the next launch. The static _Me points at the live form so other
 * classes can use the static helpers and popup menus; it is set near the end of the constructor
 * and cleared in FormClosing. Connection, modem and auto-download events may arrive off the UI
 * thread, so they are posted through BeginInvoke before the status bar changes. Most ribbon
 * handlers hand the command to the hosted frame. ProgrammingDownload uses _Protocol to allow only
 * one logger session at a time.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;

using BriteNo.Properties;

using SelmeVia;


#endregion

namespace BriteNo
{
    public partial class FormBrowse : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Class attributes

        // fields


        // Win Message

        
        private const Int32 WM_DEVICECHANGE = 537;

        /// <summary>
        /// Created in the constructor with this form as owner; its two events drive the
        /// auto-download status item. Load starts it when the option is on, the enable and disable
        /// buttons start and stop it, and FormClosing stops it.
        /// </summary>
        private AutoDownloadManager autoDownloadManager;

        /// <summary>
        /// Both the lazy SerialPortList getter and the WndProc reset take this lock, so a rebuild
        /// and a reset never interleave.
        /// </summary>
        internal static object _SerialPortListLock = new object();


        /// <summary>
        /// The single open instance used by every static member. It is null until the constructor
        /// reaches its assignment and again after FormClosing, which is why several static helpers
        /// test it first.
        /// </summary>
        internal static FormBrowse _Me;

        /// <summary>
        /// Null means the list must be rebuilt on the next read. It starts null and WndProc sets it
        /// back to null.
        /// </summary>
        private static ArrayList _SerialPortList;

        /// <summary>
        /// Process-wide flag read by Load and changed only through the ExpertMode setter after the
        /// user confirms.
        /// </summary>
        private static bool _ExpertMode = false;

        /// <summary>
        /// Cached copies of the shown states, written only by the matching set methods, which also
        /// update the status bar.
        /// </summary>
        private bool interfaceConnectedStatus = false;
        private bool modemConnectedStatus = false;
        /// <summary>
        /// Load overwrites this start value with Waiting or Disabled, depending on
        /// ApplicationOptions.AutoDownloadActive.
        /// </summary>
        private AutoDownloadManagerRunStatus autoDownloadStatus = AutoDownloadManagerRunStatus.Disabled;

        /// <summary>
        /// Filled in Load. Each view toggle changes one field and saves the whole object at once,
        /// so the handlers below must not run before Load assigns it.
        /// </summary>
        private MainFormSettings settings;

        /// <summary>
        /// Kind of frame last put into the client panel. DoLoadFrame compares it with the requested
        /// kind to decide whether the frame must be rebuilt.
        /// </summary>
        private FrameType _CurrentFrameType = FrameType.None;

        /// <summary>
        /// Non-null only while ProgrammingDownload has a session open. It blocks a second session
        /// and is the target of CommunicationCanceled.
        /// </summary>
        private CDLProtocol _Protocol = null;



        // properties

        /// <summary>
        /// SerialPortList
        /// </summary>
        internal static ArrayList SerialPortList
        {
            // Builds the list on first use, under the lock, and returns the cached list until
            // WndProc clears it.
            get
            {
                lock (_SerialPortListLock)
                {
                    // True on the first read and on the first read after a device-change message.
                    if (_SerialPortList == null)
                    {
                        // Shows a wait cursor while the ports are enumerated, and restores the
                        // default cursor afterwards.
                        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                        // GetPortList fills the list it is given in place, so the cached field
                        // already points at this instance.
                        _SerialPortList = new ArrayList();
                        SerialPortExtendedList.GetPortList(_SerialPortList);

                        System.Windows.Forms.Cursor.Current = Cursors.Default;
                    }

                    // Callers get the cached ArrayList itself, not a copy, so any change they make
                    // is seen by later readers.
                    return _SerialPortList;
                }
            }
        }

        

        /// <summary>
        /// _ItemPopupMenuLogger
        /// </summary>
        public static DevExpress.XtraBars.PopupMenu ItemPopupMenuLogger
        {
            // These accessors give other classes the form's popup menus through _Me, so they work
            // only while the form is open.
            get { return _Me.popupMenuTreeItemLogger; }
        }

        /// <summary>
        /// ItemPopupMenuAreaSite
        /// </summary>
        public static DevExpress.XtraBars.PopupMenu ItemPopupMenuAreaSite
        {
            get { return _Me.popupMenuTreeItemAreaSite; }
        }

        /// <summary>
        /// ItemPopupMenuRoot
        /// </summary>
        public static DevExpress.XtraBars.PopupMenu ItemPopupMenuRoot
        {
            get { return _Me.popupMenuTreeItemRoot; }
        }


        /// <summary>
        /// ChannelsPopupMenu
        /// </summary>
        public static DevExpress.XtraBars.PopupMenu ChannelsPopupMenu
        {
            get { return _Me.popupMenuChannels; }
        }

        /// <summary>
        /// SelectedPopupMenu
        /// </summary>
        public static DevExpress.XtraBars.PopupMenu SelectedPopupMenu
        {
            get { return _Me.popupMenuSelected; }
        }        

        /// <summary>
        /// HomePopupMenu
        /// </summary>
        public static DevExpress.XtraBars.PopupMenu HomePopupMenu
        {
            get { return _Me.popupMenuHome; }
        }

        /// <summary>
        /// UnitsPopupMenu
        /// </summary>
        public static DevExpress.XtraBars.PopupMenu UnitsPopupMenu
        {
            get { return _Me.popupMenuUnits; }
        }

        /// <summary>
        /// ModemsPopupMenu
        /// </summary>
        public static DevExpress.XtraBars.PopupMenu ModemsPopupMenu
        {
            get { return _Me.popupMenuModems; }
        }

        /// <summary>
        /// AutoDownloadPopupMenu
        /// </summary>
        public static DevExpress.XtraBars.PopupMenu AutoDownloadPopupMenu
        {
            // Same pattern as the menu accessors: the result is this instance's menu and depends
            // on _Me being set.
            get { return _Me.popupMenuAutoDownload; }
        }
        
        /// <summary>
        /// AutoDownloadManager
        /// </summary>
        public static AutoDownloadManager AutoDownloadManager
        {
            // Shares the form's manager with other classes; it dereferences _Me like the accessors
            // above.
            get { return _Me.autoDownloadManager; }
        }

        /// <summary>
        /// ExpertMode
        /// </summary>
        public static bool ExpertMode
        {
            // Getter returns the flag with no side effects. Only the setter touches the UI.
            get { return _ExpertMode; }
            // The setter always asks first, with text chosen by the requested value, even when
            // that value equals the current one.
            set
            {
                // informace, o vstupu do expertního režimu
                string messageText = value ? Properties.Resources.EnterExpertMode : Properties.Resources.ExitExpertMode;

                // Any answer other than Yes returns early and leaves the flag and all visibility
                // unchanged.
                if (XtraMessageBox.Show(_Me, messageText, ApplicationInfo.ApplicationName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // The expert-only source-data and LCD-language items switch between Always and
                // Never. The group that holds the source-data button is shown or hidden with them.
                _Me.miShowSourceData.Visibility = value ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
                _Me.barButtonItemLCDLanguage.Visibility = value ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
                
                // Load sets this group from the same flag, so a restart keeps the expert view only
                // for the process lifetime of _ExpertMode.
                _Me.ribbonPageGroup4.Visible = value;
                
                // The flag is stored last, only after the UI has been switched.
                _ExpertMode = value;
            }
        }

        /// <summary>
        /// InterfaceConnectedStatus
        /// </summary>
        public bool InterfaceConnectedStatus
        {
            // Reflects the last value posted through ConnectionChanged.
            get { return interfaceConnectedStatus; }
        }
        
        /// <summary>
        /// Must run on the UI thread. ConnectionChanged posts it there with BeginInvoke.
        /// </summary>
        private void setInterfaceConnectedStatus(bool value)
        {
            interfaceConnectedStatus = value;

            if (value)
            {
                // Index 25 in imageList16x16 is the connect icon and 24 the disconnect icon, as
                // keyed in the designer.
                this.barButtonItemInterface.ImageIndex = 25;
                this.barButtonItemInterface.Caption = Properties.Resources.StatusInterfaceConnected;
            }
            else
            {
                this.barButtonItemInterface.ImageIndex = 24;
                this.barButtonItemInterface.Caption = Properties.Resources.StatusInterfaceUnconnected;
            }
        }

        /// <summary>
        /// May be raised by the connection manager on any thread.
        /// </summary>
        private void ConnectionChanged(object sender, ConnectionEventArgs e)
        {
            // Without a window handle BeginInvoke would throw, so events that come before the
            // handle exists or after it is gone are dropped.
            if (IsHandleCreated)
            {
                // Any non-zero count means connected: a count of 2 posts true, a count of 0 posts
                // false. The call returns without waiting for the UI update.
                BeginInvoke(new Action<bool>(setInterfaceConnectedStatus), new object[] { (e.ConnectionCount != 0) });
            }
        }

        /// <summary>
        /// ModemConnectionChanged
        /// </summary>
        public void ModemConnectionChanged(object sender, ConnectionEventArgs e)
        {
            // Same marshalling pattern as ConnectionChanged, subscribed to CDLProtocol's static
            // modem event.
            if (IsHandleCreated)
            {
                BeginInvoke(new Action<bool>(setModemConnectedStatus), new object[] { (e.ConnectionCount != 0) });
            }
        }

        /// <summary>
        /// ModemConnectedStatus
        /// </summary>
        public bool ModemConnectedStatus
        {
            get { return modemConnectedStatus; }
        }

        /// <summary>
        /// Like setInterfaceConnectedStatus, but it also turns the hang-up drop-down on or off.
        /// </summary>
        private void setModemConnectedStatus(bool value)
        {
            modemConnectedStatus = value;

            if (value)
            {
                this.barButtonItemModemStatus.ImageIndex = 25;
                this.barButtonItemModemStatus.Caption = Properties.Resources.StatusModemConnected;

                // The hang-up menu can open only while a modem is reported connected.
                // popupMenuHangUpModem_BeforePopup then checks again.
                this.barButtonItemModemStatus.DropDownEnabled = true;
            }
            else
            {
                this.barButtonItemModemStatus.ImageIndex = 24;
                this.barButtonItemModemStatus.Caption = Properties.Resources.StatusModemUnconnected;

                this.barButtonItemModemStatus.DropDownEnabled = false;
            }
        }

        /// <summary>
        /// AutoDownloadStatus
        /// </summary>
        public AutoDownloadManagerRunStatus AutoDownloadStatus
        {
            get { return autoDownloadStatus; }
        }

        /// <summary>
        /// Maps the three run states to the status icon, caption and Enable/Disable menu items. A
        /// value outside these cases only updates the field.
        /// </summary>
        private void setAutoDownloadStatus(AutoDownloadManagerRunStatus value)
        {
            autoDownloadStatus = value;

            switch (value)
            {
                case AutoDownloadManagerRunStatus.Running:
                    // Icon 26 is the active download icon and 27 the disabled one. The Enable and
                    // Disable items are always set opposite to each other.
                    this.barButtonItemAutoDownload.ImageIndex = 26;
                    this.barButtonItemAutoDownload.Caption = Properties.Resources.AutoDownload + ": " + Properties.Resources.AutoDownloadRunning;
                    this.barButtonItemEnableAutoDownload.Enabled = false;
                    this.barButtonItemDisableAutoDownload.Enabled = true;
                    break;

                case AutoDownloadManagerRunStatus.Disabled:
                    this.barButtonItemAutoDownload.ImageIndex = 27;
                    this.barButtonItemAutoDownload.Caption = Properties.Resources.AutoDownload + ": " + Properties.Resources.AutoDownloadDisabled;
                    this.barButtonItemEnableAutoDownload.Enabled = true;
                    this.barButtonItemDisableAutoDownload.Enabled = false;
                    break;

                // Waiting shares the disabled icon but counts as switched on: Enable is greyed and
                // Disable stays available.
                case AutoDownloadManagerRunStatus.Waiting:
                    this.barButtonItemAutoDownload.ImageIndex = 27;
                    this.barButtonItemAutoDownload.Caption = Properties.Resources.AutoDownload + ": " + Properties.Resources.AutoDownloadWaiting;
                    this.barButtonItemEnableAutoDownload.Enabled = false;
                    this.barButtonItemDisableAutoDownload.Enabled = true;
                    break;
            }
        }



        // constructors
        /// <summary>
        /// Create FormBrowse
        /// </summary>
        public FormBrowse()
		{
			// Must come first, because every following statement reads controls the designer
			// creates.
			InitializeComponent();


            FrameChartAppMenu applicationChartMenu = new FrameChartAppMenu();
            applicationChartMenu.Images = this.imageList32x32;
            applicationChartMenu.MenuManager = this.ribbon;
            applicationChartMenu.RecentItemClick += new EventHandler(recentFile_ItemClick);
            // Clears any default entries, so only the five entries below appear, in the order New,
            // Open, Options, About, Exit.
            applicationChartMenu.Items.Clear();
            DevExpress.XtraNavBar.NavBarItem navBarItem;
            // Captions and icons are copied from the ribbon buttons, so the menu follows their
            // localized resources.
            navBarItem = new DevExpress.XtraNavBar.NavBarItem(this.barButtonFileNew.Caption);
            navBarItem.SmallImageIndex = this.barButtonFileNew.ImageIndex;
            navBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(navItemFileNew_LinkClick);
            applicationChartMenu.Items.Add(navBarItem);
            // The caption comes from barButtonItemOpen, but the click runs openClick, the
            // evaluation-file dialog.
            navBarItem = new DevExpress.XtraNavBar.NavBarItem(this.barButtonItemOpen.Caption);
            navBarItem.SmallImageIndex = this.barButtonItemOpen.ImageIndex;
            navBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(navItemFileOpen_LinkClick);
            applicationChartMenu.Items.Add(navBarItem);
            navBarItem = new DevExpress.XtraNavBar.NavBarItem(this.barButtonOptions.Caption);
            navBarItem.SmallImageIndex = this.barButtonOptions.ImageIndex;
            navBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(navItemOptions_LinkClick);
            applicationChartMenu.Items.Add(navBarItem);
            navBarItem = new DevExpress.XtraNavBar.NavBarItem(this.barButtonAbout.Caption);
            navBarItem.SmallImageIndex = this.barButtonAbout.ImageIndex;
            navBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(navItemAbout_LinkClick);
            applicationChartMenu.Items.Add(navBarItem);
            // barButtonExit is hidden in the ribbon (Visibility Never), so this entry and the
            // bottom-pane button are the visible ways to exit from the menu.
            navBarItem = new DevExpress.XtraNavBar.NavBarItem(this.barButtonExit.Caption);
            navBarItem.SmallImageIndex = this.barButtonExit.ImageIndex;
            navBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(navItemExit_LinkClick);
            applicationChartMenu.Items.Add(navBarItem);
            // From here the application button shows applicationChartMenu instead of
            // applicationMenu.
            ribbon.ApplicationButtonDropDownControl = applicationChartMenu;


            // connection manager
            CDLConnectionManager.ConnectionChanged += new ConnectionEventHandler(ConnectionChanged);


            // protocol
            CDLProtocol.ModemConnectionChanged += new ConnectionEventHandler(ModemConnectionChanged);


            // auto download
            this.autoDownloadManager = new AutoDownloadManager(this);
            // These two handlers and the two static-event subscriptions above are removed again in
            // FormBrowse_FormClosed.
            this.autoDownloadManager.OnAutoDownloadRunningChanged += new AutoDownloadManager.AutoDownloadRunStatusChanged(AutoDownloadRunningChanged);
            this.autoDownloadManager.OnAutoDownloadStatusDisplay += new AutoDownloadManager.AutoDownloadStatusDisplay(AutoDownloadStatusDisplay);


            // _Me is assigned before ReloadTree below; ReloadTree does nothing while _Me is null.
            _Me = this;

            // The tree frame is shown first and then re-parented into the left dock panel.
            FrameTree.Show();
            FrameTree.ParentPanel = this.dockPanelTree;

            // Keeps the form invisible while the tree and starting branch are prepared below.
            this.Visible = false;


            // The filter offers two choices, evaluation files (*.cdle) and all files, with
            // localized labels.
            this.openFileDialogEvaluation.DefaultExt = "cdle";
            this.openFileDialogEvaluation.Filter = Properties.Resources.EvaluationFile + " (*.cdle)|*.cdle|" + Properties.Resources.AnyFile + " (*.*)|*.*";


            // show data tree
            ReloadTree();


            // Picks the first tree branch from the starting-folder option. Any value not listed
            // selects no branch here.
            switch ((StartingFolderType)ApplicationOptions.StartingFolderType)
            {
                case StartingFolderType.TreeHome:
                    FrameTree.FindBranch(FrameType.Home);
                break;

                case StartingFolderType.TreeData:
                    FrameTree.FindBranch(FrameType.Data);
                break;

                case StartingFolderType.TreeConfiguration:
                    FrameTree.FindBranch(FrameType.Configuration);
                break;

                case StartingFolderType.LastVisited:
                    // Restores the values DoLoadFrame saved. For example, a last visit to a logger
                    // stores FrameType.Logger with its area, site and logger names, and this
                    // selects that exact node.
                    FrameTree.FindBranch(
                        (FrameType)ApplicationOptions.StartingFolder,
                        ApplicationOptions.StartingArea,
                        ApplicationOptions.StartingSite,
                        ApplicationOptions.StartingLogger);
                break;
            }


            // SDL - check real existence of data directory
            string checkedDirectory = LoggerDataStore.CheckDataDirectoryRoot(ApplicationOptions.DataPath);
            // A null result means no usable data root. This is only logged in red, and startup
            // continues.
            if (checkedDirectory == null)
            {
                LogWrite("ApplInit", Color.Red, Properties.Resources.InvalidDataDirectory);
            }
            else
            {
                // zbyvajici pripadne zmeny: diky konverzi relativni => absolutni cesta (oddelovace!)
                if (String.Compare(Path.GetFullPath(checkedDirectory), Path.GetFullPath(ApplicationOptions.DataPath), true) != 0)
                {
                    // Written only when the two paths differ after full-path resolution, compared
                    // case-insensitively. With current directory C:\App, the option "Data" and the
                    // result "C:\App\Data" compare equal, so nothing is written.
                    ApplicationOptions.DataPath = checkedDirectory;
                }
            }
        }



        // methods
        #region FrameCommon

        /// <summary>
        /// ActiveFrame
        /// </summary>
        public static FrameCommon ActiveFrame
        {
            // Returns the hosted frame, or null when there is no form, no panel or an empty panel.
            get 
            {
                if (_Me != null && _Me.dockPanelClient != null && _Me.dockPanelClient.Controls.Count > 0)
                {
                    // The cast assumes the hosted control derives from FrameCommon.
                    return (FrameCommon)_Me.dockPanelClient.Controls[0];
                }

                return null;
            }
        }

        #endregion // FrameCommon


        #region Events

        /// <summary>
        /// Restores the per-user view state. settings must be loaded before any Down property is
        /// set, because each DownChanged handler writes to settings and saves it.
        /// </summary>
        private void FormBrowse_Load(object sender, EventArgs e)
        {
            this.ribbon.SelectedPage = this.ribbonPageHome;


            // ulozene nastaveni formulare
            settings = UserSettings.LoadMainForm();


            // zobrazeni nebo skryti panelu se slozkami
            this.barButtonFolderList.Down = settings.FoldersVisible;
            // Visibility is also set here directly, so the panel matches the restored flag even
            // when assigning Down leaves it unchanged.
            if (!this.barButtonFolderList.Down)
            {
                this.dockPanelTree.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            }
            else
            {
                this.dockPanelTree.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            }


            // zobrazeni nebo skryti statusove radky
            this.barButtonStatusbar.Down = settings.StatusbarVisible;
            // The status bar simply follows the restored button state.
            this.ribbonStatusBar.Visible = this.barButtonStatusbar.Down;


            // zobrazeni nebo skryti logovaciho okna
            FormLog.IsOpenChanged += new FormLogOpenChangedEventHandler(FormLog_IsOpenChanged);
            // The handler is hooked before IsOpen is set, so the log button reflects the restored
            // state.
            FormLog.IsOpen = settings.LogVisible;


            // zvoleny skin
            if (settings.SkinName == "Office 2007 Green")
            {
                // Pressing a skin button raises its DownChanged handler, which applies and saves
                // the skin. Any other saved name presses no button and keeps the designer's Silver
                // skin.
                this.barButtonSkinGreen.Down = true;
            }
            else if (settings.SkinName == "Office 2007 Blue")
            {
                this.barButtonSkinBlue.Down = true;
            }
            else if (settings.SkinName == "Office 2007 Black")
            {
                this.barButtonSkinBlack.Down = true;
            }
            else if (settings.SkinName == "Office 2007 Silver")
            {
                this.barButtonSkinSilver.Down = true;
            }


            #region Auto Download

            // auto download
            setModemConnectedStatus(false);

            // The modem is first shown as unconnected. The auto-download indicator starts as
            // Waiting when the option is on and Disabled otherwise.
            if (ApplicationOptions.AutoDownloadActive)
            {
                setAutoDownloadStatus(AutoDownloadManagerRunStatus.Waiting);
            }
            else
            {
                setAutoDownloadStatus(AutoDownloadManagerRunStatus.Disabled);
            }
            #endregion // Auto Download


            // The dock layout is restored before the window placement.
            LoadLayout();


            // nastaveni formulare
            if (!FormStorage.RestoreFormPlacement(this))
            {
                // Used when no stored placement could be restored.
                this.WindowState = FormWindowState.Maximized;
            }


            // overit platnost Auto Download - nastaveni probehne v Mainu
            autoDownloadManager.CheckLogLocation();


            // zahajit pokus o auto download pokud je povoleno
            if (ApplicationOptions.AutoDownloadActive)
            {
                // Start is called only when the option is on, matching the Waiting state set
                // above.
                autoDownloadManager.Start();
            }


            #region Expert mode
            
            // Expert mode
            ribbonPageGroup4.Visible = ExpertMode;

            #endregion // Expert mod
        }

        /// <summary>
        /// Keeps the log toggle in step with the log window's open state.
        /// </summary>
        private void FormLog_IsOpenChanged(FormLog aSender, bool aIsOpen)
        {
            barButtonLog.Down = aIsOpen;
        }

        #region Auto Download

        /// <summary>
        /// Posts the counts to the UI thread. Like the other relays, it drops them when there is no
        /// handle.
        /// </summary>
        private void AutoDownloadStatusDisplay(int all, int active)
        {
            if (IsHandleCreated)
            {
                BeginInvoke(new Action<int, int>(autoDownloadStatusDisplay), new object[] { all, active });
            }
        }

        /// <summary>
        /// With all 5 and active 2, the hint reads the AutoDownload text, ": 5 ", the Total text,
        /// ", 2 " and the Selected text.
        /// </summary>
        private void autoDownloadStatusDisplay(int all, int active)
        {
            this.barButtonItemAutoDownload.Hint = Properties.Resources.AutoDownload + ": " +
                all + " " + Properties.Resources.Total + ", " + active + " " + Properties.Resources.Selected;
        }

        
        /// <summary>
        /// Relay from the manager's thread to the UI thread.
        /// </summary>
        private void AutoDownloadRunningChanged(AutoDownloadManagerRunStatus status)
        {
            if (IsHandleCreated)
            {
                BeginInvoke(new Action<AutoDownloadManagerRunStatus>(autoDownloadRunningChanged), new object[] { status });
            }
        }

        /// <summary>
        /// If the auto-download list is showing, its rows are refreshed first so they match the new
        /// state. The status bar is updated after.
        /// </summary>
        private void autoDownloadRunningChanged(AutoDownloadManagerRunStatus status)
        {
            if (ActiveFrame is FrameAutoDownload)
            {
                ActiveFrame.gridView.RefreshData();
            }
            setAutoDownloadStatus(status);
        }
        #endregion // Auto Download


        /// <summary>
        /// Reads the dock layout from FormBrowse.xml in the user data folder. Any failure, such as
        /// a missing file, is ignored and the designer layout stays.
        /// </summary>
        private void LoadLayout()
        {
            try
            {
                this.dockManager.RestoreLayoutFromXml(Path.Combine(ApplicationInfo.UsersDataPath, "FormBrowse.xml"));
            }
            catch
            {}
        }

        /// <summary>
        /// SaveLayout
        /// </summary>
        public void SaveLayout()
        {
            // Counterpart of LoadLayout, called from FormClosing. Write failures are ignored.
            try
            {
                this.dockManager.SaveLayoutToXml(Path.Combine(ApplicationInfo.UsersDataPath, "FormBrowse.xml"));
            }
            catch
            {}
        }

        /// <summary>
        /// Runs the close checks in order: running auto-download, other windows and modems, then
        /// saving layout, frame settings and placement.
        /// </summary>
        private void FormBrowse_FormClosing(object sender, FormClosingEventArgs e)
        {
            #region Auto Download

            // pokud probiha auto download, zeptat se, zda lze ukoncit
            if (AutoDownloadStatus == AutoDownloadManagerRunStatus.Running &&
                e.CloseReason != CloseReason.WindowsShutDown && e.CloseReason != CloseReason.TaskManagerClosing &&
                XtraMessageBox.Show(this, Properties.Resources.AutoDownloadInProgress, ApplicationInfo.ApplicationName,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                // Reached only when auto-download is running, the close is not a Windows shutdown
                // or Task Manager close, and the user does not answer Yes. No is the default
                // button.
                e.Cancel = true;
                return;
            }
                

            // stop auto download
            autoDownloadManager.Stop();
            #endregion // Auto Download


            // When FormMain.Restarting is set, closing the other windows and hanging up the modems
            // are both skipped.
            if (!(FormMain.Restarting))
            {
                // A false result means some window refused to close, so this form stays open as
                // well.
                if (!(FormMain.CloseWindows()))
                {
                    e.Cancel = true;
                    return;
                }


                // hang up all modems
                CDLProtocol.HangUpModem();
            }


            // ulozeni rozlozeni oken
            SaveLayout();


            // The current frame saves its own settings before the tree frame is closed.
            UserControl frameClient = null;
            if (this.dockPanelClient.Controls.Count > 0)
            {
                frameClient = ((UserControl)this.dockPanelClient.Controls[0]);
                if (frameClient is FrameCommon)
                {
                    ((FrameCommon)frameClient).SaveSettings();
                }
            }



            // close tree frame
            FrameTree.Close();


            // formular bude uzavren - ulozit pozici a rozmery
            FormStorage.SaveFormPlacement(this);


           // Cleared last, so from here on the static helpers do nothing. The event handlers stay
           // subscribed until FormClosed, but their IsHandleCreated check stops any UI calls.
           _Me = null;
        }

        #endregion // Events


        #region Data reloading
        
        /// <summary>
        /// ReloadTree
        /// </summary>
        public static void ReloadTree()
        {
            // Does nothing when no form is open. The constructor's call works because _Me is
            // already set by then.
            if (_Me != null)
            {
                _Me.DoReloadTree();
            }
        }

        /// <summary>
        /// A failed reload is written to the log under "LoadingData", and the tree frame stays as
        /// it is.
        /// </summary>
        private void DoReloadTree()
        {
            // Ignorovat vyjimky - nechat otevreny prazdny tree frame
            try
            {
                FrameTree.Reload();
            }
            catch (Exception exc)
            {
                LogWrite("LoadingData", exc.Message);
            }
        }

        /// <summary>
        /// Handler StateChanged
        /// </summary>
        /// <param name="aMessage"></param>
        private void Loggers_StateChanged(string aMessage)
        {
            // Writes the message to the application log with an empty kind and the default colour.
            LogWrite("", aMessage);
        }

        /// <summary>
        /// ReloadGrid
        /// </summary>
        public static void ReloadGrid()
        {
            // Reloads only when the hosted frame is the logger list. Other frames are left
            // untouched.
            if (_Me != null && _Me.dockPanelClient.Controls[0] is FrameLoggerListMain)
            {
                ((FrameLoggerListMain)_Me.dockPanelClient.Controls[0]).LoadData();
            }
        }

        /// <summary>
        /// ReloadLogger
        /// </summary>
        public static void ReloadLogger(string aArea, string aSite, string aLogger)
        {
            // Passes the area, site and logger names to the logger list, which reloads that one
            // logger.
            if (_Me != null && _Me.dockPanelClient.Controls[0] is FrameLoggerListMain)
            {
                ((FrameLoggerListMain)_Me.dockPanelClient.Controls[0]).ReloadLogger(aArea, aSite, aLogger);
            }
        }
        #endregion // Data reloading

        #region Progress bar

        /// <summary>
        /// Handler Progress
        /// </summary>
        /// <param name="aValue"></param>
        /// <param name="aMax"></param>
        private void Loggers_ProgressChanged(int aValue, int aMax)
        {
            // Maximum is set before the value, so the value is read against the new range: aMax
            // 200 with aValue 50 shows a quarter. Update() repaints at once, so progress shows
            // during work on the UI thread.
            this.pbProgressItem.Maximum = aMax;
            this.pbProgress.EditValue = aValue;
            Update();
        }

        #endregion // Progress bar


        #region Buttons events

        /// <summary>
        /// Handler Resize
        /// </summary>
        private void FoMain_Resize(object sender, EventArgs e)
        {
            // Stretches the progress bar to the client width minus 40 pixels: a client width of
            // 1000 gives a width of 960.
            this.pbProgress.Width = ClientSize.Width - (5 * 8);
        }

        /// <summary>
        /// Works only when the logger list is hosted and a channel row has focus. It opens a
        /// FileData window on the folder of that row's file.
        /// </summary>
        private void barButtonShowSourceData_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!(this.dockPanelClient.Controls[0] is FrameLoggerListMain))
            {
                return;
            }

            FrameLoggerListMain frame = (FrameLoggerListMain)this.dockPanelClient.Controls[0];

            FrameChannelList.RowChannel row = frame.FocusedRow;
            if (row != null)
            {
                FormFileData form = new FormFileData();
                form.Directory = Path.GetDirectoryName(row.FileName);
                form.Show(this);
            }
        }

        #endregion // Buttons events



        /// <summary>
        /// LogWrite
        /// </summary>
        /// <param name="aKind"></param>
        /// <param name="aMessage"></param>
        public static void LogWrite(string aKind, string aMessage)
        {
            // Convenience overload that logs in black.
            LogWrite(aKind, Color.Black, aMessage);
        }

        /// <summary>
        /// LogWrite
        /// </summary>
        /// <param name="aKind"></param>
        /// <param name="aColor"></param>
        /// <param name="aMessage"></param>
        public static void LogWrite(string aKind, Color aColor, string aMessage)
        {
            // Every log entry from this class ends up in Program.LogFile.
            Program.LogFile.Write(aKind, aColor, aMessage);
        }

        /// <summary>
        /// ProgressChanged
        /// </summary>
        /// <param name="aValue"></param>
        /// <param name="aMax"></param>
        public static void ProgressChanged(int aValue, int aMax)
        {
            // Static entry point for progress reporting. It is ignored when no form is open.
            if (_Me != null)
            {
                _Me.Loggers_ProgressChanged(aValue, aMax);
            }
        }


        #region Main menu button events

        #region File
        /// <summary>
        /// The ribbon and the application menu share one action. The menu handlers close the menu
        /// first.
        /// </summary>
        private void aboutClick()
        {
            DialogAbout.Execute(this, false);
        }

        private void barButtonAbout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            aboutClick();
        }

        private void navItemAbout_LinkClick(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // The application menu is closed before the modal About dialog opens.
            ribbon.HideApplicationButtonContentControl();
            aboutClick();
        }



        /// <summary>
        /// Creates an evaluation container rooted at the data path. The dialog may replace it
        /// through ref, and the chart opens only when the dialog returns true.
        /// </summary>
        private void newClick()
        {
            BriteNo.EvaluationNew.EvaluationContainerOffline evaluation = new BriteNo.EvaluationNew.EvaluationContainerOffline(ApplicationOptions.DataPath);
            if (BriteNo.EvaluationNew.DialogCombinationOffline.Execute(ref evaluation))
            {
                BriteNo.EvaluationNew.FormChart form = BriteNo.EvaluationNew.FormChart.CreateOffline(this);
                form.EvaluateOffline(this, evaluation);
            }
        }

        private void barButtonFileNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            newClick();
        }

        private void navItemFileNew_LinkClick(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ribbon.HideApplicationButtonContentControl();
            newClick();
        }


        /// <summary>
        /// Starts the file dialog in the folder last used for saving evaluations. On OK the chosen
        /// file opens in a new offline chart.
        /// </summary>
        private void openClick()
        {
            EvaluationSettings settings = UserSettings.LoadEvaluation();

            this.openFileDialogEvaluation.InitialDirectory = settings.LastSaveDir;
            if (this.openFileDialogEvaluation.ShowDialog(this) == DialogResult.OK)
            {
                BriteNo.EvaluationNew.FormChart form = BriteNo.EvaluationNew.FormChart.CreateOffline(this);
                form.EvaluateOffline(this, this.openFileDialogEvaluation.FileName);
            }
        }

        private void barButtonFileOpen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            openClick();
        }

        private void navItemFileOpen_LinkClick(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ribbon.HideApplicationButtonContentControl();
            openClick();
        }


        /// <summary>
        /// Goes through Close, so every FormClosing check above still applies.
        /// </summary>
        private void exitClick()
        {
            Close();
        }

        private void barButtonExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            exitClick();
        }

        private void navItemExit_LinkClick(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ribbon.HideApplicationButtonContentControl();
            exitClick();
        }

        #endregion // File


        #region More - Tools

        /// <summary>
        /// The language switch is handled by the main form.
        /// </summary>
        private void barButtonLanguage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Program.formMain.SwitchLanguage();
        }

        /// <summary>
        /// Runs the Contents handler with null arguments; that handler ignores its arguments.
        /// </summary>
        private void barButtonHelp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            barButtonItemContents_ItemClick(null, null);
        }

        /// <summary>
        /// Saves the currently selected area, site and logger to a folder the user picks. The
        /// folder is remembered before the save, so it is kept even when the save fails.
        /// </summary>
        private void barButtonItemSaveDataTo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.folderBrowserDialog.SelectedPath = ApplicationOptions.SaveDataToPath;
            if (this.folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    ApplicationOptions.SaveDataToPath = this.folderBrowserDialog.SelectedPath;
                    LoggerDataStore.SaveTo(this.folderBrowserDialog.SelectedPath, LoggerSelection.Area,
                        LoggerSelection.Site, LoggerSelection.Logger);
                }
                catch (Exception exc)
                {
                    // Any save error is shown to the user and not rethrown.
                    XtraMessageBox.Show(this, exc.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Copies data from a chosen folder, then reloads the tree and the grid so the copied
        /// loggers appear.
        /// </summary>
        private void barButtonItemCopyDataFrom_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.folderBrowserDialog.SelectedPath = ApplicationOptions.CopyDataFromPath;
            if (this.folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    ApplicationOptions.CopyDataFromPath = this.folderBrowserDialog.SelectedPath;
                    LoggerDataStore.CopyFrom(this.folderBrowserDialog.SelectedPath);
                    FrameTree.Reload();
                    FormBrowse.ReloadGrid();
                }
                catch (Exception exc)
                {
                    XtraMessageBox.Show(this, exc.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion // More - Tools


        #endregion // Main menu button events


        /// <summary>
        /// Removes the handlers added in the constructor. A new delegate with the same target and
        /// method removes the earlier one, because delegates compare by target and method.
        /// </summary>
        private void FormBrowse_FormClosed(object sender, FormClosedEventArgs e)
        {
            // connection manager
            CDLConnectionManager.ConnectionChanged -= new ConnectionEventHandler(ConnectionChanged);

            // protocol
            CDLProtocol.ModemConnectionChanged -= new ConnectionEventHandler(ModemConnectionChanged);

            // auto download
            this.autoDownloadManager.OnAutoDownloadRunningChanged -= new AutoDownloadManager.AutoDownloadRunStatusChanged(AutoDownloadRunningChanged);
            this.autoDownloadManager.OnAutoDownloadStatusDisplay -= new AutoDownloadManager.AutoDownloadStatusDisplay(AutoDownloadStatusDisplay);


            // Lets the main form decide whether the application should now end.
            Program.formMain.Application_TestTerminate();
        }
		
		
        #region Tree item selecting

        /// <summary>
        /// LoadFrame
        /// </summary>
        /// <param name="aType"></param>
        public static void LoadFrame(FrameType aType, TreeNode aNode = null)
        {
            
            // Static entry used by the tree. It is ignored when no form is open.
            if (_Me != null)
            {
                _Me.DoLoadFrame(aType, aNode);
            }
        }

        /// <summary>
        /// DoLoadFrame
        /// </summary>
        /// <param name="aType"></param>
        public void DoLoadFrame(FrameType aType, TreeNode aNode)
        {
            // These names are filled only for Area, Site and Logger selections and are passed to
            // FindBranch.
            string areaName = null;
            string siteName = null;
            string loggerName = null;

            
            FrameType frameType = aType;

            try
            {
                UserControl frameClient = null;

                if (this.dockPanelClient.Controls.Count > 0)
                {
                    frameClient = ((UserControl)this.dockPanelClient.Controls[0]);
                }


                bool reloadLayout = false;

                // The frame is rebuilt when the kind changes family or the panel is empty. Moving
                // from Area to Logger keeps the same logger list and only refilters it. Moving
                // from Logger to Units builds a new frame.
                if (!(SameFrameType(_CurrentFrameType, frameType)) || this.dockPanelClient.Controls.Count == 0)
                {
                    reloadLayout = true;

                    // The old frame saves its settings before it is disposed.
                    if (frameClient != null)
                    {
                        if (frameClient is FrameCommon)
                        {
                            ((FrameCommon)frameClient).SaveSettings();
                        }
                        
                        frameClient.Dispose();
                    }

                    switch (frameType)
                    {
                        case FrameType.Home:

                            frameClient = new FrameHome();

                            break;

                        case FrameType.Data:
                        case FrameType.Area:
                        case FrameType.Site:
                        case FrameType.Logger:
                            
                            // The names come from the node path: Area uses the node, Site also its
                            // parent, and Logger also its grandparent. These kinds need a node,
                            // while Data accepts null.
                            if (frameType == FrameType.Area)
                            {
                                areaName = aNode.Text;
                            }

                            else if (frameType == FrameType.Site)
                            {
                                siteName = aNode.Text;
                                areaName = aNode.Parent.Text;
                            }

                            else if (frameType == FrameType.Logger)
                            {
                                loggerName = aNode.Text;
                                siteName = aNode.Parent.Text;
                                areaName = aNode.Parent.Parent.Text;
                            }


                            frameClient = new FrameLoggerListMain();


                            // Moves the tree selection to match the frame being opened.
                            FrameTree.FindBranch(frameType, areaName, siteName, loggerName);
                        
    
                            break;

                         case FrameType.Configuration:

                            frameClient = new FrameConfiguration();

                            FrameTree.FindBranch(FrameType.Configuration);

                            break;                       

                        case FrameType.Units:
                        case FrameType.UnitsAnalog:
                        case FrameType.UnitsPulse:

                            frameClient = new FrameUnits();

                            FrameTree.FindBranch(frameType);

                            break;

                        case FrameType.Modem:

                            frameClient = new FrameModems();

                            FrameTree.FindBranch(FrameType.Modem);

                            break;

                        case FrameType.AutoDownload:

                            frameClient = new FrameAutoDownload();

                            FrameTree.FindBranch(FrameType.AutoDownload);

                            break;


                        // Any other kind gets a placeholder frame.
                        default:

                            frameClient = new FrameUnderConstruction();

                            break;
                    }

                    if (frameClient != null)
                    {
                        // The panel is emptied so the new frame becomes Controls[0], which every
                        // handler here relies on.
                        if (this.dockPanelClient.Controls.Count > 0)
                        {
                            this.dockPanelClient.Controls.Clear();
                        }

                        frameClient.Parent = this.dockPanelClient;
                        frameClient.Dock = DockStyle.Fill;

                        // Records the requested kind, which SameFrameType compares on the next
                        // call.
                        _CurrentFrameType = aType;
                    }
                }


                // filter
                if (frameType == FrameType.Data || frameType == FrameType.Area || frameType == FrameType.Site || frameType == FrameType.Logger)
                {
                    ((FrameLoggerListMain)frameClient).Filter = FrameTree.GetFilter();
                    ((FrameLoggerListMain)frameClient).CheckFilterResult();
                }
                else if (frameType == FrameType.Units || frameType == FrameType.UnitsAnalog || frameType == FrameType.UnitsPulse)
                {
                    ((FrameUnits)frameClient).Filter = FrameTree.GetFilter();
                }


                // title and directory
                ApplicationOptions.StartingFolder = (int)frameType;
                // Saves the selection for the LastVisited start in the constructor. Names that do
                // not apply are reset to empty strings.
                ApplicationOptions.StartingArea = "";
                ApplicationOptions.StartingSite = "";
                ApplicationOptions.StartingLogger = "";
                if (frameType == FrameType.Area)
                {
                    ApplicationOptions.StartingArea = aNode.Text;
                }
                else if (frameType == FrameType.Site)
                {
                    ApplicationOptions.StartingSite = aNode.Text;
                    ApplicationOptions.StartingArea = aNode.Parent.Text;
                }
                else if (frameType == FrameType.Logger)
                {
                    ApplicationOptions.StartingLogger = aNode.Text;
                    ApplicationOptions.StartingSite = aNode.Parent.Text;
                    ApplicationOptions.StartingArea = aNode.Parent.Parent.Text;
                }


                // Brings this form to the front after the frame switch.
                BringToFront();


                // Runs only for a newly built frame. SaveDefaults records its state before
                // LoadSettings applies stored user settings. barButtonItemReset_ItemClick later
                // calls LoadDefaults on the frame.
                if (reloadLayout && frameClient is FrameCommon)
                {
                    ((FrameCommon)frameClient).SaveDefaults();
                    ((FrameCommon)frameClient).LoadSettings();
                }
            }
            catch (Exception exc)
            {
                // Any failure during the switch is shown in an error box without an owner window.
                XtraMessageBox.Show(exc.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Equal kinds match, and any two of Data, Area, Site and Logger also match. For example,
        /// (Site, Data) is true and (Units, UnitsAnalog) is false.
        /// </summary>
        private bool SameFrameType(FrameType aFrameType1, FrameType aFrameType2)
        {
            if (aFrameType1 == aFrameType2)
            {
                return true;
            }

            return (aFrameType1 == FrameType.Data || aFrameType1 == FrameType.Area || aFrameType1 == FrameType.Site || aFrameType1 == FrameType.Logger)
                && (aFrameType2 == FrameType.Data || aFrameType2 == FrameType.Area || aFrameType2 == FrameType.Site || aFrameType2 == FrameType.Logger);
        }
        #endregion // Tree item selecting


        #region Menu button events
        /// <summary>
        /// Opens an online chart. The second argument is true when the click came from the logger
        /// tree popup.
        /// </summary>
        private void barButtonOnlineMonitor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                BriteNo.EvaluationNew.FormChart form = BriteNo.EvaluationNew.FormChart.CreateOnline(this);
                form.BeginOnlineMonitor(this, e.Link.LinkedObject == this.popupMenuTreeItemLogger);
            }
            catch (Exception exc)
            {
                XtraMessageBox.Show(exc.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void barButtonAutoDownload_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LogWrite("Under construction", "Under construction " + e.Item.Caption);

            XtraMessageBox.Show("Under construction");
        }

        /// <summary>
        /// Hands New to the hosted frame when it is a FrameCommon. Otherwise the clicked caption is
        /// logged and a notice is shown.
        /// </summary>
        private void barButtonNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.dockPanelClient.Controls[0] is FrameCommon)
            {
                ((FrameCommon)(this.dockPanelClient.Controls[0])).New();
            }
            else
            {
                LogWrite("Under construction", "Under construction " + e.Item.Caption);

                XtraMessageBox.Show("Under construction");
            }
        }

        /// <summary>
        /// Same dispatch as New, calling Open with a null argument.
        /// </summary>
        private void barButtonOpen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.dockPanelClient.Controls[0] is FrameCommon)
            {
                ((FrameCommon)(this.dockPanelClient.Controls[0])).Open(null);
            }
            else
            {
                LogWrite("Under construction", "Under construction " + e.Item.Caption);

                XtraMessageBox.Show("Under construction");
            }

        }

        /// <summary>
        /// Same dispatch, calling Delete with a null argument.
        /// </summary>
        private void barButtonDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.dockPanelClient.Controls[0] is FrameCommon)
            {
                ((FrameCommon)(this.dockPanelClient.Controls[0])).Delete(null);
            }
            else
            {
                LogWrite("Under construction", "Under construction " + e.Item.Caption);

                XtraMessageBox.Show("Under construction");
            }

        }

        private void barButtonTemp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LogWrite("Under construction", "Under construction " + e.Item.Caption);

            XtraMessageBox.Show("Under construction");
        }

        /// <summary>
        /// Same dispatch, calling PrintPreview on the hosted frame.
        /// </summary>
        private void barButtonPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.dockPanelClient.Controls[0] is FrameCommon)
            {
                ((FrameCommon)(this.dockPanelClient.Controls[0])).PrintPreview();
            }
            else
            {
                LogWrite("Under construction", "Under construction " + e.Item.Caption);

                XtraMessageBox.Show("Under construction");
            }

        }

        /// <summary>
        /// Opens the import dialog owned by this form.
        /// </summary>
        private void barButtonImport35_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DialogImportData.Execute(this);
        }

        private void barButtonDataUtil_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The flag passed to the dialog is true whenever the hosted frame is not the logger
            // list.
            DialogDysHrs.Execute(this, !(this.dockPanelClient.Controls[0] is FrameLoggerListMain));
        }

        /// <summary>
        /// Without the logger list it only switches to the Data frame and returns, so the user has
        /// to click again to evaluate.
        /// </summary>
        public void barButtonEvaluate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!(this.dockPanelClient.Controls[0] is FrameLoggerListMain))
            {
                LoadFrame(FrameType.Data, null);

                return;
            }

            // Tree focus evaluates with false and channel-list focus with true.
            FocusedFrame focusedFrame = getFocusedFrame();

            FrameLoggerListMain frame = this.dockPanelClient.Controls[0] as FrameLoggerListMain;
            if (focusedFrame == FocusedFrame.Tree)
            {
                frame.EvaluateChannels(false);
            }
            else if (focusedFrame == FocusedFrame.Channels)
            {
                frame.EvaluateChannels(true);
            }
        }

        /// <summary>
        /// The ribbon button, the application menu entry and the bottom-pane button all open the
        /// same configuration dialog.
        /// </summary>
        private void optionsClick()
        {
            DialogConfiguration.Execute(this);
        }

        private void barButtonOptions_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            optionsClick();
        }

        private void navItemOptions_LinkClick(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            ribbon.HideApplicationButtonContentControl();
            optionsClick();
        }

        /// <summary>
        /// Programming and download share one flow. The flag tells whether the command came from
        /// the logger tree popup.
        /// </summary>
        private void barButtonProgramming_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ProgrammingDownload(FormLoggerStyle.Programming, (e.Link.LinkedObject == this.popupMenuTreeItemLogger));
        }

        private void barButtonDownload_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ProgrammingDownload(FormLoggerStyle.Download, (e.Link.LinkedObject == this.popupMenuTreeItemLogger));
        }

        /// <summary>
        /// Komunikace s loggerem
        /// </summary>
        public void ProgrammingDownload(FormLoggerStyle aStyle, bool aFromPopup)
        {
            // A session is already running, so a second request is ignored.
            if (_Protocol != null)
            {
                return;
            }

            string area = null;
            string site = null;
            string loggerID = null;
            string requestLabel = null;

            LoggerRecord loggerSettings = null;
            LoggerAddress address = null;

            try
            {
                // ConnectToLogger may replace the protocol through ref. It returns the address and
                // the area, site and logger names it resolved.
                _Protocol = new CDLProtocol();

                string actionName = aStyle == FormLoggerStyle.Programming ? "Programming" : "Download";

                if (LoggerCommunication.ConnectToLogger(this, ref _Protocol, actionName, aFromPopup, out address, out area, out site, out loggerID))
                {
                    // The label uses area/site/logger when all three are known. Otherwise
                    // it falls back to the address's own text.
                    if (area != null && site != null && loggerID != null)
                    {
                        // With area "A", site "S" and logger "7", the label is "A/S/7".
                        requestLabel = area + '/' + site + '/' + loggerID;
                    }
                    else
                    {
                        requestLabel = address.ToString();
                    }

                    LoggerCommunication.LogProgramming(Color.Black, Resources.ReadingLoggerSettings, requestLabel);
                    
                    // Reads the full settings record of the connected logger.
                    loggerSettings = _Protocol.ReadLogger(loggerID);
                    
                    // The label is rebuilt from the logger's own record, which may differ from
                    // what was requested.
                    requestLabel = loggerSettings.Area + '/' + loggerSettings.Site + '/' + loggerSettings.LoggerID;
                    LoggerCommunication.LogProgramming(Color.Black, Resources.LoggerSettingsRead, requestLabel);
                }

                // Closes the progress window with success.
                SelmeVia.FormProgressDoubleBarLog.Finalize(true);
            }
            catch (Exception exc)
            {
                // Reports the failure with the last label built, which is still null if the
                // failure happened before it was set.
                LoggerCommunication.FinalizeFailedCommunication(exc.Message, requestLabel);
            }


            try
            {
            // Continues only when settings were read. Declining at the alarm prompt closes the
            // protocol instead of opening the logger form.
            if (loggerSettings != null)
            {
                if (CheckAlarmConditions(this, loggerSettings))
                {
                    // The address used is stored on the record and in StoredLoggers before
                    // FormLogger receives the open protocol.
                    loggerSettings.Address = address;

                    StoredLoggers.StoreLoggerAddress(loggerSettings.Area, loggerSettings.Site, loggerSettings.LoggerID, address);

                    FormLogger.Execute(this, loggerSettings, aStyle, _Protocol);
                }
                else
                {
                    _Protocol.Close();
                }
            }


            }
            finally
            {
            // Runs whatever happened above, so the connection is released and _Protocol is
            // cleared, allowing the next session.
            CDLConnectionManager.ReleaseConnection(address);

            _Protocol = null;
            }
        }

        /// <summary>
        /// Returns false only when an active alarm is reported and the user chooses Cancel. Every
        /// other path returns true and lets the session go on.
        /// </summary>
        private bool CheckAlarmConditions(Form aOwner, LoggerRecord aLogger)
        {
            // Loggers that do not support alarm status skip the check completely.
            if (aLogger.AlarmConfigContext.AlarmStatusSupported)
            {
                CDLAnswerAlarmStatus alarmStatus = (CDLAnswerAlarmStatus)_Protocol.SendCommand(
                    new CDLCommandReadAlarmSetting(AlarmSettingRequest.AlarmStatus));
                if (alarmStatus != null && alarmStatus.Status != AlarmStatusType.NoAlarmConditions)
                {
                    // Stays at MinValue when the logger does not answer the date and time request.
                    // That value then goes to the alarm dialog.
                    DateTime loggerDateTime = DateTime.MinValue;
                    CDLAnswerDateAndTime answerDateTime = (CDLAnswerDateAndTime)_Protocol.SendCommand(
                        new CDLCommandReadDateAndTime(LoggerDateAndTimeRequest.LoggerDateAndTime));
                    if (answerDateTime != null)
                    {
                        loggerDateTime = answerDateTime.DateTime;
                    }

                    string messageText = Resources.AlarmConditionActive + "\r\n" + Resources.GoToAlarmSettings;
                    // Cancel is the default button. No continues without changes, and Yes opens
                    // the alarm settings.
                    DialogResult dlgResult = XtraMessageBox.Show(aOwner, messageText, Resources.Attention,
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button3);
                    if (dlgResult == DialogResult.Cancel)
                    {
                        // zrusit vsechny dalsi akce
                        return false;
                    }
                    else if (dlgResult == DialogResult.Yes)
                    {
                        // zobrazit alarmove nastaveni, alarm upravit
                        AlarmRecord[] alarms = DialogAlarmSetting.Execute(
                            base.ParentForm, loggerDateTime, aLogger.Alarms, alarmStatus.Status,
                            aLogger.AlarmType, _Protocol);

                        // A null result from the dialog keeps the logger's existing alarms.
                        if (alarms != null)
                        {
                            aLogger.Alarms = alarms;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Hooked to the progress window's Cancel button in the hang-up handler.
        /// </summary>
        private void CommunicationCanceled(object sender, EventArgs e)
        {
            // The cancel applies only while a communication is in progress.
            if (_Protocol != null)
            {
                _Protocol.Cancel();
            }
        }

        /// <summary>
        /// Marks the work as cancelled when the BackgroundWorker has a pending cancellation
        /// request.
        /// </summary>
        private void ReadLoggerAsync(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            if (((System.ComponentModel.BackgroundWorker)sender).CancellationPending)
            {
                e.Cancel = true;
            }
        }

        private void ReadLoggerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
        }
        #endregion // Menu button events




        #region Button export

        /// <summary>
        /// Same dispatch as Print, calling ExportWysiwyg on the hosted frame.
        /// </summary>
        private void barButtonExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.dockPanelClient.Controls[0] is FrameCommon)
            {
                ((FrameCommon)(this.dockPanelClient.Controls[0])).ExportWysiwyg();
            }
            else
            {
                LogWrite("Under construction", "Under construction " + e.Item.Caption);

                XtraMessageBox.Show("Under construction");
            }

        }
        #endregion // Button export


        #region View

        /// <summary>
        /// Shows or hides the tree panel to match the toggle, then saves the choice right away.
        /// </summary>
        private void barButtonFolderList_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.barButtonFolderList.Down)
            {
                this.dockPanelTree.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            }
            else
            {
                this.dockPanelTree.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            }


            settings.FoldersVisible = this.barButtonFolderList.Down;
            UserSettings.SaveMainForm(settings);
        }

        /// <summary>
        /// Shows or hides the status bar and saves the choice right away.
        /// </summary>
        private void barButtonStatusbar_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.ribbonStatusBar.Visible = this.barButtonStatusbar.Down;


            settings.StatusbarVisible = this.barButtonStatusbar.Down;
            UserSettings.SaveMainForm(settings);
        }

        /// <summary>
        /// Closing the panel with its own close button releases the toggle. That raises
        /// DownChanged, which hides the panel and saves the setting.
        /// </summary>
        private void dockPanelTree_ClosedPanel(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)
        {
            this.barButtonFolderList.Down = false;
        }

		/// <summary>
		/// Opens or closes the log window and saves the choice.
		/// </summary>
		private void barButtonLog_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            FormLog.IsOpen = this.barButtonLog.Down;


            settings.LogVisible = this.barButtonLog.Down;
            UserSettings.SaveMainForm(settings);
		}


        /// <summary>
        /// Reloads the tree first, then the grid.
        /// </summary>
        private void barButtonRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ReloadTree();
            ReloadGrid();
        }

        /// <summary>
        /// All four skin buttons share GroupIndex 1, so pressing one releases another. The released
        /// button also gets DownChanged, but its Down is false, so it does nothing.
        /// </summary>
        private void barButtonSkinGreen_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (barButtonSkinGreen.Down)
            {
                this.defaultLookAndFeel.LookAndFeel.SkinName = "Office 2007 Green";

                settings.SkinName = this.defaultLookAndFeel.LookAndFeel.SkinName;
                UserSettings.SaveMainForm(settings);
            }
        }

        private void barButtonSkinBlue_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (barButtonSkinBlue.Down)
            {
                this.defaultLookAndFeel.LookAndFeel.SkinName = "Office 2007 Blue";


                settings.SkinName = this.defaultLookAndFeel.LookAndFeel.SkinName;
                UserSettings.SaveMainForm(settings);
            }
        }

        private void barButtonSkinBlack_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (barButtonSkinBlack.Down)
            {
                this.defaultLookAndFeel.LookAndFeel.SkinName = "Office 2007 Black";


                settings.SkinName = this.defaultLookAndFeel.LookAndFeel.SkinName;
                UserSettings.SaveMainForm(settings);
            }
        }

        private void barButtonSkinSilver_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (barButtonSkinSilver.Down)
            {
                this.defaultLookAndFeel.LookAndFeel.SkinName = "Office 2007 Silver";


                settings.SkinName = this.defaultLookAndFeel.LookAndFeel.SkinName;
                UserSettings.SaveMainForm(settings);
            }
        }
		#endregion // View

		#region Popup container control

		/// <summary>
		/// Rebuilds the recent-evaluation list in the right pane each time the menu opens, using
		/// images 1 and 0 of imageListRecentEvaluations.
		/// </summary>
		private void applicationMenu_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
		{		
			BriteNo.EvaluationNew.RecentEvaluationFiles.CreateMenu(this.panelControlRecentFiles, imageListRecentEvaluations.Images[1], imageListRecentEvaluations.Images[0], new EventHandler(this.recentFile_ItemClick));
		}

		/// <summary>
		/// Closes both menus, then opens the clicked recent file in a new offline chart. Any error
		/// is shown to the user.
		/// </summary>
		private void recentFile_ItemClick(object sender, EventArgs e)
		{
            ribbon.HideApplicationButtonContentControl();

		    try
		    {
		        this.applicationMenu.HidePopup();


		        // A sender that is not a file label gives null, which is passed to
		        // GetRecentFileName as it is.
		        DevExpress.XtraBars.Ribbon.AppMenuFileLabel fileLabel = sender as DevExpress.XtraBars.Ribbon.AppMenuFileLabel;

		        string filename = BriteNo.EvaluationNew.RecentEvaluationFiles.GetRecentFileName(fileLabel);

		        BriteNo.EvaluationNew.FormChart newForm = BriteNo.EvaluationNew.FormChart.CreateOffline(this);
		        newForm.EvaluateOffline(this, filename);
		    }
		    catch (Exception exc)
		    {
		        XtraMessageBox.Show(this, exc.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
		    }
		}

		/// <summary>
		/// Goes through Close and so through the FormClosing checks.
		/// </summary>
		private void buttonExitApplication_Click(object sender, EventArgs e)
		{
			Close();
		}
		#endregion // Popup container control


        #region Managed code


        /// <summary>
        /// Returns Tree by default. It returns Channels only when the logger list is hosted and its
        /// channel list has focus.
        /// </summary>
        private FocusedFrame getFocusedFrame()
        {
            FocusedFrame focusedFrame = FocusedFrame.Tree;
            if (this.dockPanelClient.Controls[0] is FrameLoggerListMain)
            {
                FrameLoggerListMain c = this.dockPanelClient.Controls[0] as FrameLoggerListMain;
                if (c.ChannelListFocused)
                {
                    focusedFrame = FocusedFrame.Channels;
                }
            }

            return focusedFrame;
        }

        /// <summary>
        /// The two focus places that barButtonEvaluate_ItemClick tells apart.
        /// </summary>
        private enum FocusedFrame
        {
            Tree,
            Channels
        }
        #endregion // Managed code

        /// <summary>
        /// Copies from whichever of the four list frames is hosted. Any other frame ignores the
        /// command.
        /// </summary>
        private void barButtonCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.dockPanelClient.Controls[0] is FrameLoggerListMain)
            {
                (this.dockPanelClient.Controls[0] as FrameLoggerListMain).CopyToClipBoard();
            }
            else if (this.dockPanelClient.Controls[0] is FrameUnits)
            {
                (this.dockPanelClient.Controls[0] as FrameUnits).CopyToClipBoard();
            }
            else if (this.dockPanelClient.Controls[0] is FrameModems)
            {
                (this.dockPanelClient.Controls[0] as FrameModems).CopyToClipBoard();
            }
            else if (this.dockPanelClient.Controls[0] is FrameAutoDownload)
            {
                (this.dockPanelClient.Controls[0] as FrameAutoDownload).CopyToClipBoard();
            }
        }

        /// <summary>
        /// Reloads the units list only when it is the hosted frame.
        /// </summary>
        public static void UpdateUnits()
        {
            if (_Me != null)
            {
                UserControl frameClient = ((UserControl)_Me.dockPanelClient.Controls[0]);
                if (frameClient is FrameUnits)
                {
                    ((FrameUnits)_Me.dockPanelClient.Controls[0]).LoadData();
                }
            }
        }

        /// <summary>
        /// Switches to the Data frame first, then starts a new evaluation file in an offline chart.
        /// </summary>
        private void barButtonItemEvaluation_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                DoLoadFrame(FrameType.Data, null);
                BriteNo.EvaluationNew.FormChart form = BriteNo.EvaluationNew.FormChart.CreateOffline(this);
                form.BeginNewFile(this);
            }
            catch (Exception exc)
            {
                XtraMessageBox.Show(this, exc.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The cast fails when the Units frame is not hosted after the switch. That error is caught
        /// and shown like any other.
        /// </summary>
        private void barButtonItemUnits_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                DoLoadFrame(FrameType.Units, null);
                ((FrameUnits)_Me.dockPanelClient.Controls[0]).New();
            }
            catch (Exception exc)
            {
                XtraMessageBox.Show(this, exc.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same pattern for modems: switch frame, then call New on it.
        /// </summary>
        private void barButtonItemModem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                DoLoadFrame(FrameType.Modem, null);
                ((FrameModems)_Me.dockPanelClient.Controls[0]).New();
            }
            catch (Exception exc)
            {
                XtraMessageBox.Show(this, exc.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the technical information dialog with an empty collection array.
        /// </summary>
        private void barButtonItemTechnicalInformation_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DialogTechnicalInformation.Execute(new NameValueCollection[0]);
        }

        /// <summary>
        /// The hosted frame goes back to its defaults, as recorded by SaveDefaults when it was
        /// built.
        /// </summary>
        private void barButtonItemReset_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            UserControl frameClient = null;

            if (this.dockPanelClient.Controls.Count > 0)
            {
                frameClient = ((UserControl)this.dockPanelClient.Controls[0]);
                if (frameClient is FrameCommon)
                {
                    ((FrameCommon)frameClient).LoadDefaults();
                }
            }
        }

        /// <summary>
        /// Each help button opens one file from the application folder through HelpOpener, with a
        /// file-kind string: html, pdf or rtf.
        /// </summary>
        private void barButtonItemContents_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            HelpOpener.OpenFile("index.html", ApplicationInfo.ApplicationDirectory, "html");
        }

        private void barButtonItemHowTo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            HelpOpener.OpenFile("application.htm", ApplicationInfo.ApplicationDirectory, "html");
        }

        private void barButtonItemHelpEvaluation_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            HelpOpener.OpenFile("evaluation_1.htm", ApplicationInfo.ApplicationDirectory, "html");
        }

        private void barButtonItemHelpPdf_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            HelpOpener.OpenFile("BriteNo.pdf", ApplicationInfo.ApplicationDirectory, "pdf");
        }

        private void barButtonItemHelpRtf_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            HelpOpener.OpenFile("BriteNo.rtf", ApplicationInfo.ApplicationDirectory, "rtf");
        }

		/// <summary>
		/// The options button in the menu's bottom pane closes the menu before opening the dialog.
		/// </summary>
		private void simpleButtonShowOptions_Click(object sender, EventArgs e)
		{
            applicationMenu.HidePopup();

            DialogConfiguration.Execute(this);
        }

        /// <summary>
        /// Also wired to barButtonItem2 in the auto-download popup. It switches to the
        /// auto-download frame and calls New there.
        /// </summary>
        private void barButtonItemNewAutoDownload_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                DoLoadFrame(FrameType.AutoDownload, null);
                ((FrameAutoDownload)_Me.dockPanelClient.Controls[0]).New();
            }
            catch (Exception exc)
            {
                XtraMessageBox.Show(this, exc.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the manager's log and progress view.
        /// </summary>
        private void barButtonItemShowAutoDownload_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            autoDownloadManager.ShowLogAndProgress();
        }

        /// <summary>
        /// The manager is stopped before the option is cleared. The cleared option keeps Load from
        /// starting auto-download on the next launch.
        /// </summary>
        private void barButtonItemDisableAutoDownload_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // stop auto download
            autoDownloadManager.Stop();


            ApplicationOptions.AutoDownloadActive = false;
        }

        /// <summary>
        /// The manager is started and the option set, so Load starts it again on the next launch.
        /// Status bar changes come through the manager's event.
        /// </summary>
        private void barButtonItemEnableAutoDownload_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // zahajit pokus o auto download
            autoDownloadManager.Start();


            ApplicationOptions.AutoDownloadActive = true;
        }

        /// <summary>
        /// The interface status item toggles the log window.
        /// </summary>
        private void barButtonItemInterface_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Interface
            FormLog.IsOpen = !(FormLog.IsOpen);
        }

        /// <summary>
        /// Shows a progress window with one bar, hangs up every modem synchronously, then closes
        /// the window as successful.
        /// </summary>
        private void barButtonItemHangUp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Hang up modem

            SelmeVia.FormProgressDoubleBarLog.Caption = Resources.ModemHangUp;
            SelmeVia.FormProgressDoubleBarLog.ProgressBar2Visible = false;
            SelmeVia.FormProgressDoubleBarLog.MonospaceFont = false;
            SelmeVia.FormProgressDoubleBarLog.CancelPressed += new EventHandler(CommunicationCanceled);
            SelmeVia.FormProgressDoubleBarLog.Show(this);

            CDLProtocol.HangUpModem();


            SelmeVia.FormProgressDoubleBarLog.Finalize(true);
        }

        /// <summary>
        /// Enables Hang up only while the protocol reports an active modem.
        /// </summary>
        private void popupMenuHangUpModem_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.barButtonItemHangUp.Enabled = CDLProtocol.SomeModemActive;
        }

        /// <summary>
        /// Opens the LCD language editor, which is shown only in expert mode.
        /// </summary>
        private void barButtonItemLCDLanguage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            DialogLoggerLCD.ExecuteEdit(this);
		}

		/// <summary>
		/// Ctrl+Shift+E toggles expert mode. The designer sets KeyPreview, so the form sees the
		/// keys before the focused control does.
		/// </summary>
		private void FormBrowse_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.E && e.Shift && e.Control)
			{
                ExpertMode = !ExpertMode;
			}
		}

        /// <summary>
        /// Acts only when the auto-download list is hosted.
        /// </summary>
        private void barButtonItemScheduleNow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.dockPanelClient.Controls[0] is FrameAutoDownload)
            {
                (this.dockPanelClient.Controls[0] as FrameAutoDownload).ScheduleNow();
            }
        }

        /// <summary>
        /// WndProc - fce sleduje zmeny pocitace materske desky (hardware changes - Win Message - Add, Remove).
        /// </summary>
        protected override void WndProc(ref Message msg)
        {
            // The message gets normal handling first. A device-change message then drops the
            // cached port list, so the next SerialPortList read enumerates the ports again.
            base.WndProc (ref msg);

            if (msg.Msg == WM_DEVICECHANGE)
            {
                lock (_SerialPortListLock)
                {
                    _SerialPortList = null;
                }
            }
        }
        #endregion // Methods
    }
}
