/*
 * Hosts a ribbon window that shows the results of an AsyncEvaluator in a Nevron chart and a grid.
 * It works either offline on stored data or online against a connected logger, and the type of the
 * evaluator's container decides which. The static factories build the form in one mode. Offline,
 * the Prepare/Begin/Evaluate methods fill the container and call doEvaluate; eval.Work then calls
 * back evalSuccessfull to fill the controls and evalEnd to restore the UI. Online,
 * BeginOnlineMonitor connects and downloads logger settings, downloadSuccessfull lets the user
 * pick what to show, and startMonitor starts timer-driven evaluation. On the failure paths,
 * downloadSuccessfull and startMonitor close communication and the online paths unlock the
 * channel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Nevron.Chart;
using Nevron.Chart.WinForm;
using Nevron.Presentation;
using SelmeVia;
using SelmeVia.Communication;
using BriteNo.EvaluationNew;
using DevExpress.XtraNavBar;
using System.IO;

namespace BriteNo.EvaluationNew {
    public partial class FormChart : DevExpress.XtraBars.Ribbon.RibbonForm {

        /// <summary>
        /// Used as the default extension of both file dialogs; the dialog filters in the
        /// constructor spell out the *.cdle pattern separately.
        /// </summary>
        public const string EVAL_FILE_EXTENSION = "cdle";
        /// <summary>
        /// Marks that no file is loaded; the currentFileName setter compares against it to choose
        /// the plain window title.
        /// </summary>
        private const string NO_FILE = "(none)";
        /// <summary>
        /// Value of markerIndex while no marker is placed; the constructor starts from this state.
        /// </summary>
        private const int MARKER_NOT_DEFINED = -1;

        /// <summary>
        /// Evaluator whose Container holds the channels and settings; whether that container is
        /// online or offline selects the mode of every container-based property below.
        /// </summary>
        private AsyncEvaluator eval;
        private StoredExportSettings exportSettings;
        private CDLProtocol protocol;
        /// <summary>
        /// Set only by CreateOnline; downloads logger settings into the same container object that
        /// eval uses.
        /// </summary>
        private AsyncLoggerSettingsDownloader onlineCreator;

        private List<Statistics> statistics;
        private List<EvaluationRecord> rows;
        int markerIndex;

        /// <summary>
        /// Assigned lazily in startMonitor; LogCommunication passes it to Invoke when called off
        /// the UI thread.
        /// </summary>
        private ShowStrProc writeLogProc;

        private FormEvalProgress formProgress;
        private FormStatistics formStatistics;
        private FormLegend formLegend;
        private FormZoom formZoom;
        private FormMarker formMarker;

        NLabel title;
        NLabel subtitle;
        NLabel comment;
        NLabel footer;
        NLabel subfooter;

        NAxis[] verticalAxes;

        NDataZoomTool zoomTool;
        NRangeSelection rangeSelection;
        NDataCursorTool cursorTool;
        NAxisConstLine verticalLine;
        NRoundedRectangularCallout markerCallout;
        NAxisCursor horizontalAxisCursor;
        NAxisCursor horizontal2ndAxisCursor;
        NAxisCursor[] verticalAxisCursors;

        private bool legendUpdated;
        private bool stopRequested;
        /// <summary>
        /// Logger description written next to communication log entries; composed in
        /// BeginOnlineMonitor.
        /// </summary>
        private string loggerDescr;

        /// <summary>
        /// Backing field of CurrentLayout.
        /// </summary>
        private LayoutType _CurrentLayout;
        private string _currentFileName;
        /// <summary>
        /// Filled by LoggerCommunication.ConnectToLogger and used as the fallback logger
        /// description.
        /// </summary>
        private LoggerAddress currentLoggerAddress;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageEvaluation;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupShow;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.PanelControl clientPanel;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSplitHorizontal;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSplitVertical;
        private DevExpress.XtraBars.BarButtonItem barButtonItemTabView;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSave;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSaveAs;
        private DevExpress.XtraBars.BarButtonItem barButtonItemShowChart;
        private DevExpress.XtraBars.BarButtonItem barButtonItemShowTable;
        private DevExpress.XtraBars.BarButtonItem barButtonItemShowStat;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCombination;
        private DevExpress.XtraBars.BarButtonItem buttonLeftSmall;
        private DevExpress.XtraBars.BarButtonItem buttonLeftLarge;
        private DevExpress.XtraBars.BarButtonItem buttonLeftPage;
        private DevExpress.XtraBars.BarButtonItem buttonRigthSmall;
        private DevExpress.XtraBars.BarButtonItem buttonRightLarge;
        private DevExpress.XtraBars.BarButtonItem buttonRightPage;
        private DevExpress.XtraBars.BarButtonItem buttonZoomIn;
        private DevExpress.XtraBars.BarButtonItem buttonZoomOut;
        private DevExpress.XtraBars.BarButtonItem barButtonItemColorsChart;
        private DevExpress.XtraBars.BarButtonItem barButtonItemChartGrid;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupChart;
        private DevExpress.XtraBars.BarButtonItem barButtonItemResolution;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLegend;
        private System.Windows.Forms.ImageList imageList16;
        private System.Windows.Forms.ImageList imageList32;
        private DevExpress.XtraBars.Ribbon.ApplicationMenu applicationMenu;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupFile;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNew;
        private DevExpress.XtraBars.BarButtonItem barButtonItemFileNew;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOpen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLabels;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageMore;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPrint;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExportChart;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExportTable;
        private DevExpress.XtraBars.BarButtonItem barButtonItemActivate2ndTimeAxis;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupChart1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemChartType;
        private DevExpress.XtraBars.BarButtonItem barButtonItemMarkerShow;
        private DevExpress.XtraBars.BarButtonItem barButtonItemMarkerHide;
        private DevExpress.XtraBars.BarButtonItem barButtonItemMarkerShiftRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemMarkerShiftLeft;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupMarker;
        private DevExpress.XtraBars.BarButtonItem barButtonItemYScale;
        private DevExpress.XtraBars.BarButtonItem barButtonItemClose;
        private DevExpress.XtraBars.BarButtonItem barButtonItemExitProgram;
        private DevExpress.XtraBars.BarButtonItem barButtonItemVolumeOverflow;
        private Nevron.Chart.WinForm.NChartControl nChart;
        private DevExpress.XtraBars.BarButtonItem barButtonPause;
        private System.Windows.Forms.Timer timerOnline;
        private DevExpress.XtraBars.BarButtonItem barButtonCurve;
        private System.Windows.Forms.OpenFileDialog openFileDialogEvaluation;
        private System.Windows.Forms.SaveFileDialog saveFileDialogEvaluation;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainerRight;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControlRecentFiles;
        private DevExpress.Utils.ImageCollection imageListRecentEvaluations;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainerBottom;
        private DevExpress.XtraEditors.SimpleButton buttonExitApplication;
        private DevExpress.XtraEditors.SimpleButton buttonExit;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private System.Windows.Forms.SplitContainer splitContainerPages;
        private SelmeVia.GridColumnsPopupMenu gridColumnsPopupMenu;
        private DevExpress.XtraBars.BarButtonItem barButtonExit;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCopyTable;
        private DevExpress.XtraBars.PopupMenu popupMenuTable;
        private DevExpress.XtraBars.BarButtonItem barButtonItemModemStatus;
        private DevExpress.XtraBars.BarButtonItem barButtonItemInterface;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAutoDownload;
        private DevExpress.XtraTab.XtraTabControl tabControlPages;
        private DevExpress.XtraTab.XtraTabPage tabPageGraphics;
        private DevExpress.XtraTab.XtraTabPage tabPageTable;

        #region Constructors

        public FormChart() {
            InitializeComponent();

            // naplneni aplikacni nabidky
            FrameChartAppMenu menu = new FrameChartAppMenu();
            // The menu takes the 32-pixel image list, so the image indexes copied from the ribbon
            // buttons below must be valid in that list.
            menu.Images = imageList32;
            menu.MenuManager = ribbon;
            menu.RecentItemClick += recentFile_ItemClick;
            menu.Items.Clear();

            // navigacni panel
            NavBarItem item = new NavBarItem(barButtonItemFileNew.Caption);
            // Each navigation item copies the caption and image index of the matching ribbon
            // button, so the menu and the ribbon show the same text and icon.
            item.SmallImageIndex = barButtonItemFileNew.ImageIndex;
            item.LinkClicked += navItemFileNew_LinkClick;
            menu.Items.Add(item);
            item = new NavBarItem(barButtonItemOpen.Caption);
            item.SmallImageIndex = barButtonItemOpen.ImageIndex;
            item.LinkClicked += navItemFileOpen_LinkClick;
            menu.Items.Add(item);
            item = new NavBarItem(barButtonItemSave.Caption);
            item.SmallImageIndex = barButtonItemSave.ImageIndex;
            item.LinkClicked += navItemSave_LinkClick;
            menu.Items.Add(item);
            item = new NavBarItem(barButtonItemSaveAs.Caption);
            item.SmallImageIndex = barButtonItemSaveAs.ImageIndex;
            item.LinkClicked += navItemSaveAs_LinkClick;
            menu.Items.Add(item);
            item = new NavBarItem(barButtonItemClose.Caption);
            item.SmallImageIndex = barButtonItemClose.ImageIndex;
            item.LinkClicked += navItemClose_LinkClick;
            menu.Items.Add(item);
            item = new NavBarItem(barButtonItemExitProgram.Caption);
            item.SmallImageIndex = barButtonItemExitProgram.ImageIndex;
            item.LinkClicked += navItemExit_LinkClick;
            menu.Items.Add(item);

            // Swaps the ribbon's application button drop-down for the menu built above.
            ribbon.ApplicationButtonDropDownControl = menu;

            // Status indicators start from the current values held by FormBrowse; later changes
            // arrive through the handlers subscribed next.
            setAutoDownloadStatus(FormBrowse._Me.AutoDownloadStatus);
            setInterfaceConnectedStatus(FormBrowse._Me.InterfaceConnectedStatus);
            setModemConnectedStatus(FormBrowse._Me.ModemConnectedStatus);
            CDLConnectionManager.ConnectionChanged += ConnectionChanged;
            CDLProtocol.ModemConnectionChanged += ModemConnectionChanged;

            FormBrowse.AutoDownloadManager.OnAutoDownloadRunningChanged += AutoDownloadRunningChanged;
            FormBrowse.AutoDownloadManager.OnAutoDownloadStatusDisplay += AutoDownloadStatusDisplay;

            statistics = new List<Statistics>();
            rows = new List<EvaluationRecord>();
            // The grid is bound to this exact list instance, so rows must change in place to stay
            // visible in the grid.
            gridControl.DataSource = rows;

            markerIndex = MARKER_NOT_DEFINED;
            formProgress = new FormEvalProgress();

            _CurrentLayout = LayoutType.Tabbed;
            // Called directly because the CurrentLayout setter only lays out when the value
            // changes, and the field was just set to Tabbed.
            setCurrentLayout(_CurrentLayout);
            ribbon.SelectedPage = ribbonPageEvaluation;
            exportSettings = new StoredExportSettings();

            // Goes through the property so the window title is set as well.
            currentFileName = NO_FILE;
            openFileDialogEvaluation.DefaultExt = EVAL_FILE_EXTENSION;
            // Filter text is description|pattern pairs separated by '|'; two entries: evaluation
            // files and any file.
            openFileDialogEvaluation.Filter = Properties.Resources.EvaluationFile + " (*.cdle)|*.cdle|" + Properties.Resources.AnyFile + " (*.*)|*.*";
            saveFileDialogEvaluation.DefaultExt = EVAL_FILE_EXTENSION;
            saveFileDialogEvaluation.Filter = Properties.Resources.EvaluationFile + " (*.cdle)|*.cdle|" + Properties.Resources.AnyFile + " (*.*)|*.*";
        }

        private void FormChart_Load(object sender, EventArgs e) {
            FormStorage.RestoreFormPlacement(this);
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Builds an online monitor form while a progress window is shown; the finally block closes
        /// that window even if construction throws. The online container wraps the new protocol and
        /// loads its settings. Chart settings start as a new ChartSettings built from the freshly
        /// loaded defaults.
        /// </summary>
        public static FormChart CreateOnline(Form owner) {
            FormChart form;
            FormEvalProgress progress = new FormEvalProgress();
            progress.Execute(owner, Properties.Resources.CreatingEvalForm + "...");
            try {
                form = new FormChart();
                form.Text = Properties.Resources.OnlineMonitorTitle;
                form.protocol = new CDLProtocol();
                form.eval = new AsyncEvaluator(false);
                form.eval.Container = new EvaluationContainerOnline(form.protocol);
                ((EvaluationContainerOnline)form.eval.Container).LoadSettings();
                DefaultChartSettings.Load();
                form.eval.Container.ChartSettings = new ChartSettings(DefaultChartSettings.Settings.Chart);
                form.onlineCreator = new AsyncLoggerSettingsDownloader(true);
                // Shares the evaluator's container with the downloader, so downloaded logger
                // settings land where evaluation reads them.
                form.onlineCreator.Container = (EvaluationContainerOnline)form.eval.Container;
                form.timerOnline.Enabled = false;
                // The tick handler is attached here, but the timer stays off until startMonitor
                // enables it after a successful download.
                form.timerOnline.Tick += new EventHandler(form.timerOnline_Tick);
                form.initButtonsOnline();
            } finally {
                progress.Close();
            }
            return form;
        }

        /// <summary>
        /// Builds an offline evaluation form on the application's data path, with default chart
        /// settings, behind a progress window closed in finally.
        /// </summary>
        public static FormChart CreateOffline(Form owner) {
            FormChart form;
            FormEvalProgress progress = new FormEvalProgress();
            progress.Execute(owner, Properties.Resources.CreatingEvalForm + "...");
            try {
                form = new FormChart();
                form.Text = Properties.Resources.EvaluationTitle;
                form.eval = new AsyncEvaluator(true);
                form.eval.Container = new EvaluationContainerOffline(ApplicationOptions.DataPath);
                DefaultChartSettings.Load();
                form.eval.Container.ChartSettings = new ChartSettings(DefaultChartSettings.Settings.Chart);
                form.initButtonsOffline();
            } finally {
                progress.Close();
            }
            return form;
        }

        /// <summary>
        /// Takes the caller's evaluator and its container as they are: no progress window, no title
        /// and no button initialization, unlike the other factories.
        /// </summary>
        public static FormChart CreateOffline(AsyncEvaluator eval) {
            FormChart form = new FormChart();
            form.eval = eval;
            return form;
        }

        #endregion

        #region Communication

        /// <summary>
        /// ConnectToLogger may replace protocol through ref and returns the address and identity of
        /// the logger. The description becomes Name/NetAddress/LoggerID only when all three are
        /// non-null; otherwise it falls back to the address text. If anything throws, the failure
        /// is logged with whatever loggerDescr holds at that point and the channel is unlocked.
        /// </summary>
        public void BeginOnlineMonitor(Form owner, bool aFromPopup) {
            string Name;
            string NetAddress;
            string LoggerID;
            try {
                if (LoggerCommunication.ConnectToLogger(owner, ref protocol, "OnLineMonitor", aFromPopup, out currentLoggerAddress, out Name, out NetAddress, out LoggerID)) {
                    if (Name != null && NetAddress != null && LoggerID != null) {
                        loggerDescr = Name + '/' + NetAddress + '/' + LoggerID;
                    } else {
                        loggerDescr = currentLoggerAddress.ToString();
                    }
                    ((LoggerDataAdapterOnline)containerOnline.Loggers[0].DataAdapter).LoggerID = LoggerID;
                    doDownload(owner);
                }
            } catch (Exception e) {
                LoggerCommunication.FinalizeFailedCommunication(e.Message, loggerDescr);
                UnlockChannel();
            }
        }

        /// <summary>
        /// Log messages from communication may arrive on a worker thread; Invoke marshals them
        /// synchronously to the UI thread, so the caller waits until the line is written.
        /// </summary>
        void LogCommunication(string aMessage) {
            if (InvokeRequired) {
                Invoke(writeLogProc, aMessage);
            } else {
                WriteLogProc(aMessage);
            }
        }

        void WriteLogProc(string aMessage) {
            Program.LogFile.Write("OnLineMonitor", Color.Black, aMessage);
        }

        #endregion

        #region File Handling

        /// <summary>
        /// Evaluation runs only if newFile reports success; otherwise nothing happens.
        /// </summary>
        public void BeginNewFile(Form owner) {
            if (newFile()) {
                EvaluateOffline(owner);
            }
        }

        public void BeginNewFile(Form owner, List<FrameChannelList.RowChannel> selectedChannels, EvaluationContainerOffline.TimeSelectionType timeSelection, ClosedTimeInterval timeSelectionBounds) {
            if (newFile(selectedChannels, timeSelection, timeSelectionBounds)) {
                EvaluateOffline(owner);
            }
        }

        /// <summary>
        /// Each step runs only after InitUnits succeeds: the display interval is anchored on the
        /// current time, then the mean interval and zoom history are reset before evaluating.
        /// </summary>
        public void EvaluateOffline(Form owner) {
            if (containerOffline.InitUnits(owner)) {
                containerOffline.InitDisplayInterval(DateTime.Now);
                containerOffline.UpdateMeanInterval();
               containerOffline.InitZoomHistory();
                doEvaluate(owner);
            }
        }

        /// <summary>
        /// Evaluates a saved file; unlike the other overloads it does not reset the display
        /// interval, mean interval or zoom history before evaluating.
        /// </summary>
        public void EvaluateOffline(Form owner, string fileName) {
            if (openFile(fileName) && containerOffline.InitUnits(owner)) {
                doEvaluate(owner);
            }
        }

        public void EvaluateOffline(Form owner, EvaluationContainerOffline container) {
            // Replaces the current container with a new one constructed from the given container
            // before initializing it.
            eval.Container = new EvaluationContainerOffline(container);
            if (containerOffline.InitUnits(owner)) {
                containerOffline.InitDisplayInterval(DateTime.Now);
                containerOffline.UpdateMeanInterval();
                containerOffline.InitZoomHistory();
                doEvaluate(owner);
            }
        }

        /// <summary>
        /// Rows whose PathFlag is non-zero are collected and shown to the user, and the rest are
        /// added as basic evaluations. Returns false only when no row was usable; an empty list
        /// also gives false, because 0 equals 0.
        /// </summary>
        public bool PrepareEvalOffline(List<FrameChannelList.RowChannel> selectedChannels, EvaluationContainerOffline.TimeSelectionType timeSelection, ClosedTimeInterval timeSelectionBounds) {
            List<FrameChannelList.RowChannel> wrongSelectedChannels = new List<FrameChannelList.RowChannel>();
            foreach (FrameChannelList.RowChannel row in selectedChannels) {
                if (row.PathFlag != 0) {
                    wrongSelectedChannels.Add(row);
                } else {
                    containerOffline.AddBasicEvaluationOffline(row.Area, row.Site, row.LoggerID, row.Channel, ApplicationOptions.QuickEvaluation.BasicType);
                }
            }
            if (wrongSelectedChannels.Count > 0) {
                FrameChannelList.ShowWrongChannels(wrongSelectedChannels);
            }
            if (wrongSelectedChannels.Count == selectedChannels.Count) {
                return false;
            }

            containerOffline.TimeSelection = timeSelection;
            if (timeSelectionBounds != null) {
                // Milliseconds are stripped from both bounds, for example 10:15:30.750 becomes
                // 10:15:30.000. The values are written into the container's existing bounds
                // object; null bounds leave it unchanged.
                containerOffline.TimeSelectionBounds.LowerBound = timeSelectionBounds.LowerBound.AddMilliseconds(-timeSelectionBounds.LowerBound.Millisecond);
                containerOffline.TimeSelectionBounds.UpperBound = timeSelectionBounds.UpperBound.AddMilliseconds(-timeSelectionBounds.UpperBound.Millisecond);
            }
            return true;
        }

        /// <summary>
        /// Adds up to four channels per logger row, skipping null or empty channel names. Always
        /// returns true, even for an empty list. The bounds are assigned by reference, possibly
        /// null, and without trimming milliseconds.
        /// </summary>
        public bool PrepareEvalOffline(List<LoggerRow> selectedLoggers, EvaluationContainerOffline.TimeSelectionType timeSelection, ClosedTimeInterval timeSelectionBounds) {
            //podle toho, jestli je zapisovačů vybrána jedna nebo více
            //se vyhodnocují kanály jednoho zapisovače nebo více zapisovačů
            foreach (LoggerRow row in selectedLoggers) {
                if (!String.IsNullOrEmpty(row.Channel1)) {
                    containerOffline.AddBasicEvaluationOffline(row.Area, row.Site, row.LoggerID, row.Channel1, ApplicationOptions.QuickEvaluation.BasicType);
                }
                if (!String.IsNullOrEmpty(row.Channel2)) {
                    containerOffline.AddBasicEvaluationOffline(row.Area, row.Site, row.LoggerID, row.Channel2, ApplicationOptions.QuickEvaluation.BasicType);
                }
                if (!String.IsNullOrEmpty(row.Channel3)) {
                    containerOffline.AddBasicEvaluationOffline(row.Area, row.Site, row.LoggerID, row.Channel3, ApplicationOptions.QuickEvaluation.BasicType);
                }
                if (!String.IsNullOrEmpty(row.Channel4)) {
                    containerOffline.AddBasicEvaluationOffline(row.Area, row.Site, row.LoggerID, row.Channel4, ApplicationOptions.QuickEvaluation.BasicType);
                }
            }
            containerOffline.TimeSelection = timeSelection;
            containerOffline.TimeSelectionBounds = timeSelectionBounds;
            return true;
        }
        #endregion

        #region Properties

        LayoutType CurrentLayout {
            get {
                return _CurrentLayout;
            }
            set {
                // Layout is rebuilt only on a real change; the field is stored either way.
                if (value != _CurrentLayout) {
                    setCurrentLayout(value);
                }
                _CurrentLayout = value;
            }
        }

        EvaluationContainer container {
            get {
                return eval.Container;
            }
        }

        /// <summary>
        /// Throws a plain Exception when the container is offline; use isOnline to test the mode
        /// without throwing.
        /// </summary>
        EvaluationContainerOnline containerOnline {
            get {
                if (!(container is EvaluationContainerOnline)) {
                    throw new Exception("FormChart: Not in online mode");
                }
                return (EvaluationContainerOnline)container;
            }
        }

        EvaluationContainerOffline containerOffline {
            get {
                if (!(container is EvaluationContainerOffline)) {
                    throw new Exception("FormChart: Not in offline mode");
                }
                return (EvaluationContainerOffline)container;
            }
        }

        bool isOnline {
            get {
                return container is EvaluationContainerOnline;
            }
        }

        /// <summary>
        /// Assumes the first chart of the control is cartesian; any other chart type makes the cast
        /// throw.
        /// </summary>
        NCartesianChart chart {
            get {
                return (NCartesianChart)nChart.Charts[0];
            }
        }

        string currentFileName {
            get {
                return _currentFileName;
            }
            set {
                _currentFileName = value;
                // The title shows only the file name, for example C:\data\run1.cdle gives
                // EvaluationTitle + " - run1.cdle".
                if (_currentFileName == NO_FILE) {
                    this.Text = Properties.Resources.EvaluationTitle;
                } else {
                    this.Text = Properties.Resources.EvaluationTitle + " - " + Path.GetFileName(_currentFileName);
                }
            }
        }

        /// <summary>
        /// Write-only; true means monitoring is running, so the button offers Pause, and false
        /// makes it offer Resume. The numbers are indexes into the button image lists.
        /// </summary>
        bool barButtonPauseState {
            set {
                if (value) {
                    barButtonPause.Caption = Properties.Resources.CaptionPause;
                    barButtonPause.ImageIndex = 35;
                    barButtonPause.LargeImageIndex = 35;
                } else {
                    barButtonPause.Caption = Properties.Resources.CaptionResume;
                    barButtonPause.ImageIndex = 31;
                    barButtonPause.LargeImageIndex = 31;
                }
            }
        }

        #endregion

        #region Evaluation

        /// <summary>
        /// Wires progress and error callbacks into the evaluator before starting it. Offline, a
        /// progress window sized by the work count is shown with eval.CancelAsync as its cancel
        /// action; online there is none. Buttons are disabled and a wait cursor is shown until
        /// evalEnd runs; eval.Work gets evalEnd and evalSuccessfull as completion callbacks.
        /// </summary>
        void doEvaluate(Form owner) {
            eval.ReportMessage = formProgress.ReportMessage;
            eval.ReportSteps = formProgress.ReportSteps;
            eval.DisplayErrorResult = displayErrorResult;
            
            if (!isOnline) {
                int workCount = eval.GetWorkProgressCount();
                formProgress.Execute(owner, workCount, eval.CancelAsync);
            }
            disableButtonsDuringEval();
            Cursor = Cursors.WaitCursor;
            eval.Work(evalEnd, evalSuccessfull);
        }

        /// <summary>
        /// Downloads logger settings for the online monitor behind the double-bar log window. Only
        /// bar 1 is used, with its maximum set to the downloader's work count. Completion goes to
        /// downloadEnd and downloadSuccessfull.
        /// </summary>
        void doDownload(Form owner) {
            int workCount = onlineCreator.GetWorkProgressCount();
            onlineCreator.ReportMessage = FormProgressDoubleBarLog.LogWrite;
            onlineCreator.ReportSteps = setDoubleBarProgressAsync;
            onlineCreator.DisplayErrorResult = displayErrorResult;

            FormProgressDoubleBarLog.Caption = Properties.Resources.OnlineMonitorTitle;
            FormProgressDoubleBarLog.MonospaceFont = false;
            FormProgressDoubleBarLog.ProgressBar1Visible = true;
            FormProgressDoubleBarLog.Progress1Max = workCount;
            FormProgressDoubleBarLog.Progress1Value = 0;
            FormProgressDoubleBarLog.ProgressBar2Visible = false;
            FormProgressDoubleBarLog.Show(owner);

            disableButtonsDuringEval();
            Cursor = Cursors.WaitCursor;
            onlineCreator.Work(downloadEnd, downloadSuccessfull);
        }

        /// <summary>
        /// Adds to the bar rather than setting it, so ReportSteps delivers increments: three
        /// reports of 2 move the bar to 6.
        /// </summary>
        void setDoubleBarProgress(int progress) {
            FormProgressDoubleBarLog.Progress1Value += progress;
        }

        /// <summary>
        /// Posts the step to the thread that owns the progress window with BeginInvoke, so the
        /// worker does not wait; if that window has no handle yet, the step is dropped.
        /// </summary>
        void setDoubleBarProgressAsync(int progress) {
            if (FormProgressDoubleBarLog.Instance.Owner.IsHandleCreated) {
                FormProgressDoubleBarLog.Instance.Owner.BeginInvoke(new Action<int>(setDoubleBarProgress), progress);
            }
        }

        void displayErrorResult(string message) {
            XtraMessageBox.Show(message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Offline, the progress window is always hidden and the buttons are re-enabled. Online,
        /// the buttons are re-enabled only while barButtonPause is down. Loaded values are cleared
        /// only when no further evaluation follows.
        /// </summary>
        void evalEnd(bool willContinue) {
            if (!isOnline) {
                formProgress.Hide();
            }
            Cursor = Cursors.Default;
            if (!isOnline || barButtonPause.Down) {
                enableButtonsAfterEval();
            }
            if (!willContinue) {
                container.ClearLoadedValues();
            }
        }

        /// <summary>
        /// Order matters: the controls are prepared, then filled from eval.Values, and only
        /// afterwards are the container and evaluator buffers cleared before final adjustment. The
        /// first result shows the form; later results only refresh it. Errors are logged and shown
        /// only if the window handle exists.
        /// </summary>
        void evalSuccessfull() {
            try {
                prepareDataControls();
                fillDataControls(eval.Values);
                clearComputedValues();
                adjustDataControls();
                if (!Visible) {
                    Show();
                } else {
                    Refresh();
                }
            } catch (Exception e) {
                if (IsHandleCreated) {
                    FormBrowse.LogWrite("Evaluation", Color.Red, e.Message);
                    XtraMessageBox.Show(this, e.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        void clearComputedValues() {
            container.ClearLoadedValues();
            eval.ClearValues();
        }

        /// <summary>
        /// Closes the download log window; the channel stays locked when work will continue.
        /// </summary>
        void downloadEnd(bool willContinue) {
            FormProgressDoubleBarLog.Finalize(true);
            if (!willContinue) {
                UnlockChannel();
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Continues after a successful download. The combination dialog may hand back a different
        /// container through ref, which then becomes the evaluator's. Cancelling the dialog,
        /// failing InitUnits or any exception sets successErrorCase, which closes communication and
        /// unlocks the channel.
        /// </summary>
        void downloadSuccessfull() {
            bool successErrorCase = false;
            try {
                EvaluationContainerOnline container = containerOnline;
                if (!DialogCombinationOnline.Execute(ref container)) {
                    successErrorCase = true;
                } else {
                    eval.Container = container;
                    if (!container.InitUnits(this)) {
                        successErrorCase = true;
                    } else {
                        container.InitDisplayInterval(DateTime.Now);
                        container.UpdateMeanInterval();
                        ((LoggerDataAdapterOnline)container.Loggers[0].DataAdapter).LoggerID = container.Logger.LoggerName;
                        prepareDataControls();
                        adjustDataControls();
                       Show();
                        // DownloadInterval is taken as seconds and converted to timer
                        // milliseconds, for example 60 becomes 60000.
                        timerOnline.Interval = container.DownloadInterval * 1000;
                        startMonitor();
                    }
                }
            } catch (Exception e) {
                successErrorCase = true;
                FormBrowse.LogWrite("OnLineMonitor", Color.Red, e.Message);
                XtraMessageBox.Show(this, e.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (successErrorCase) {
                // Progress logging is attached only while communication closes, then detached so
                // later communicator progress is not routed here.
                protocol.Communicator.OnShowProgress = LogCommunication;
                LoggerCommunication.CloseCommunication(protocol, this);
                protocol.Communicator.OnShowProgress = null;
                UnlockChannel();
            }
        }

        /// <summary>
        /// Sets writeLogProc before hooking LogCommunication, because the off-thread path passes
        /// that delegate to Invoke. After connecting, the receive timeout is 3000 ms for a modem
        /// and 1000 ms otherwise. The first evaluation starts asynchronously before the timer is
        /// enabled.
        /// </summary>
        void startMonitor() {
            try {
                if (writeLogProc == null) {
                    writeLogProc = WriteLogProc;
                }
                LoggerCommunication.LogProgramming(Color.Black, Properties.Resources.StartingOnline, loggerDescr);

                protocol.Communicator.OnShowProgress = LogCommunication;
                protocol.Connect();
                protocol.Communicator.StartReceiveTimeout = protocol.Communicator is ModemCommunicator ? 3000 : 1000;
                barButtonPauseState = true;
                doEvaluate(this);
                timerOnline.Enabled = true;
                enableButtonsAfterEval();
                setInterfaceConnectedStatus(FormBrowse._Me.InterfaceConnectedStatus);
                setModemConnectedStatus(FormBrowse._Me.ModemConnectedStatus);
            } catch (Exception e) {
                // On failure the pause button is released, the error is logged and shown, and
                // communication is closed with logging attached only for that call. The timer
                // stays off if the failure came before it was enabled.
                barButtonPause.Down = false;
                LoggerCommunication.LogProgramming(Color.Red, e.Message, loggerDescr);
                XtraMessageBox.Show(this, e.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                protocol.Communicator.OnShowProgress = LogCommunication;
                LoggerCommunication.CloseCommunication(protocol, this);
                protocol.Communicator.OnShowProgress = null;
                enableButtonsAfterEval();
            }
        }
        #endregion
    }
}
