/*
 * Shows a grid of logged channels next to a time-range selector, and turns the user's choices in
 * the grid into chart evaluations, file openings, renames and deletions in the logger data
 * directories. Grid selection changes call setTimeBoundsForSelectedChannels, which copies the
 * value span of the chosen rows into the time selector; evaluation later reads both the rows and
 * those bounds. Row clicks and focus moves write area, site, logger and channel into the shared
 * LoggerSelection, and Open, Delete, RenameLogger and the directory checks then act on that
 * selection. Every operation that changes files ends by reloading the channel list, and the
 * tree-level changes also refresh FrameTree branches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using DevExpress.XtraGrid.Views.Grid;
using SelmeVia;
using DevExpress.XtraEditors;
using BriteNo.EvaluationNew;

namespace BriteNo
{
    /// <summary>
    /// A Data-type frame that owns the channel list and the time selector, and passes settings load
    /// and save on to the channel list.
    /// </summary>
    public class FrameLoggerListMain : FrameCommon
    {
        private const int idEvaluate = 6;

        /// <summary>
        /// Container that Dispose releases; the printing system and its link are created with it,
        /// so they are disposed along with it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the time selection mode and bounds that EvaluateChannels and New pass to the
        /// chart; its mode is saved in SaveSettings and restored in the constructor.
        /// </summary>
        private EvaluationNew.FrameTimeSelection frameTimeSelection;
        /// <summary>
        /// Its gridView supplies every row this frame works on, and each row is cast to
        /// FrameChannelList.RowChannel.
        /// </summary>
        private FrameChannelList frameChannelList;
        
        private DevExpress.XtraPrinting.PrintingSystem printingSystem;
        private DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink;
        private GridColumnsPopupMenu gridColumnsPopupMenu;

        /// <summary>
        /// Releases the components container only when called with disposing true, and then always
        /// lets the base class dispose.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameLoggerListMain));
            BriteNo.EvaluationNew.ClosedTimeInterval closedTimeInterval1 = new BriteNo.EvaluationNew.ClosedTimeInterval();
            this.frameTimeSelection = new BriteNo.EvaluationNew.FrameTimeSelection();
            this.frameChannelList = new BriteNo.FrameChannelList();
            this.printingSystem = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.printableComponentLink = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            this.gridColumnsPopupMenu = new SelmeVia.GridColumnsPopupMenu();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem)).BeginInit();
            this.SuspendLayout();
            // 
            // frameTimeSelection
            // 
            resources.ApplyResources(this.frameTimeSelection, "frameTimeSelection");
            this.frameTimeSelection.Name = "frameTimeSelection";
            this.frameTimeSelection.TimeSelection = BriteNo.EvaluationNew.EvaluationContainerOffline.TimeSelectionType.All;
            closedTimeInterval1.LowerBound = new System.DateTime(2011, 3, 17, 12, 50, 18, 375);
            closedTimeInterval1.UpperBound = new System.DateTime(2011, 3, 18, 12, 50, 18, 375);
            this.frameTimeSelection.TimeSelectionBounds = closedTimeInterval1;
            // 
            // frameChannelList
            // 
            resources.ApplyResources(this.frameChannelList, "frameChannelList");
            this.frameChannelList.Name = "frameChannelList";
            // 
            // printingSystem
            // 
            this.printingSystem.Links.AddRange(new object[] {
            this.printableComponentLink});
            // 
            // printableComponentLink
            // 
            this.printableComponentLink.ImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printableComponentLink.ImageCollection.ImageStream")));
            this.printableComponentLink.Owner = null;
            this.printableComponentLink.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.printableComponentLink.PrintingSystem = this.printingSystem;
            this.printableComponentLink.PrintingSystemBase = this.printingSystem;
            // 
            // gridColumnsPopupMenu
            // 
            this.gridColumnsPopupMenu.GridView = null;
            this.gridColumnsPopupMenu.Name = "gridColumnsPopupMenu";
            resources.ApplyResources(this.gridColumnsPopupMenu, "gridColumnsPopupMenu");
            // 
            // FrameLoggerListMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.frameChannelList);
            this.Controls.Add(this.frameTimeSelection);
            this.Name = "FrameLoggerListMain";
            this.Load += new System.EventHandler(this.FrameLoggerListNew_Load);
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Uses a direct cast, so a focused row object of any other type would throw; callers check
        /// the result for null before using it.
        /// </summary>
        public FrameChannelList.RowChannel FocusedRow
        {
            get { return (FrameChannelList.RowChannel)frameChannelList.gridView.GetFocusedRow(); }
        }

        /// <summary>
        /// Write-only; applies the grid filter expression and then recomputes the time bounds,
        /// because filtering can change which rows are selected or focused.
        /// </summary>
        public string Filter
        {
            set
            {
                frameChannelList.gridView.ActiveFilterString = value;
                setTimeBoundsForSelectedChannels();
            }
        }

        /// <summary>
        /// Reports whether the channel list control currently holds focus.
        /// </summary>
        public bool ChannelListFocused
        {
            get { return frameChannelList.HasFocus; }
        }

        /// <summary>
        /// Builds the child controls before subscribing to grid events, because gridView must exist
        /// before handlers can be attached.
        /// </summary>
        public FrameLoggerListMain()
            : base(FrameType.Data)
        {
            InitializeComponent();

            // Two SelectionChanged handlers are attached; only gridView_SelectionChanged, attached
            // below, recalculates the time bounds.
            frameChannelList.gridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(loggerView_SelectionChanged);
            frameChannelList.gridView.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(loggerView_RowClick);
            frameChannelList.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(loggerView_FocusedRowChanged);
            frameChannelList.gridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(gridView_SelectionChanged);
            // Restores the mode that SaveSettings stored as an int by casting it back to the
            // selector's enum; this overrides the All mode set during initialization.
            this.frameTimeSelection.TimeSelection = (EvaluationContainerOffline.TimeSelectionType)ApplicationOptions.LastUsedTimeSelection;
        }

        /// <summary>
        /// Keeps the time selector in step with every change to the grid selection.
        /// </summary>
        void gridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            setTimeBoundsForSelectedChannels();
        }

        /// <summary>
        /// Chooses one of three bound sources. With several rows from different loggers it uses the
        /// span of all of them. With several rows from one logger it uses the first selected row
        /// alone. With one row or none it uses the focused row. Each upper bound is moved one
        /// second past the last value date; for example, a row from 10:00:00 to 12:00:00 gives the
        /// range 10:00:00 to 12:00:01.
        /// </summary>
        private void setTimeBoundsForSelectedChannels()
        {
            if (frameChannelList.gridView.SelectedRowsCount > 1)
            {
                if (differentLoggersSelected())
                {
                    this.frameTimeSelection.TimeSelectionBounds = this.CalculateIntervalUnion();
                }
                else
                {
                    // All selected rows share area, site and logger here, so only the first
                    // selected row's dates are used.
                    int[] selectedRowHandles = frameChannelList.gridView.GetSelectedRows();
                    FrameChannelList.RowChannel selectedRow1 = (FrameChannelList.RowChannel)frameChannelList.gridView.GetRow(selectedRowHandles[0]);
                    this.frameTimeSelection.TimeSelectionBounds = new ClosedTimeInterval(selectedRow1.FirstValueDate, selectedRow1.LastValueDate.AddSeconds(1.0));
                }
            }
            else
            {
                // DateTime.MinValue in either date means the row has no value range; in that case,
                // or with no focused row, the bounds stay as they were.
                if ((this.FocusedRow != null) && (this.FocusedRow.FirstValueDate != DateTime.MinValue) && (this.FocusedRow.LastValueDate != DateTime.MinValue))
                {
                    this.frameTimeSelection.TimeSelectionBounds = new ClosedTimeInterval(this.FocusedRow.FirstValueDate, this.FocusedRow.LastValueDate.AddSeconds(1.0));
                }
            }
        }

        /// <summary>
        /// Builds the smallest range that covers every selected row, including any gap between
        /// rows. The start and end values are seeded with opposite extremes so the first row
        /// replaces both. For example, rows 08:00–09:00 and 10:00–11:00 give 08:00 to 11:00:01. It
        /// is only called when more than one row is selected.
        /// </summary>
        private ClosedTimeInterval CalculateIntervalUnion()
        {
            DateTime min = DateTime.MaxValue;
            DateTime max = DateTime.MinValue;
            foreach (int selectedRow in frameChannelList.gridView.GetSelectedRows())
            {
                FrameChannelList.RowChannel currentRow = (FrameChannelList.RowChannel)frameChannelList.gridView.GetRow(selectedRow);
                if (currentRow.FirstValueDate < min)
                    min = currentRow.FirstValueDate;
                if (currentRow.LastValueDate > max)
                    max = currentRow.LastValueDate;
            }
            return new ClosedTimeInterval(min, max.AddSeconds(1.0));
        }

        /// <summary>
        /// Compares every selected row with the first one by Area, Site and LoggerID, and returns
        /// true at the first difference. One row or none counts as a single logger.
        /// </summary>
        private bool differentLoggersSelected()
        {
            if (frameChannelList.gridView.SelectedRowsCount <= 1)
                return false;

            int[] selectedRowHandles = frameChannelList.gridView.GetSelectedRows();
            FrameChannelList.RowChannel firstRow = (FrameChannelList.RowChannel)frameChannelList.gridView.GetRow(selectedRowHandles[0]);
            for (int i = 1; i < selectedRowHandles.Length;i++)
            {
                FrameChannelList.RowChannel row = (FrameChannelList.RowChannel) frameChannelList.gridView.GetRow(selectedRowHandles[i]);
                if ((row.Area != firstRow.Area) || (row.Site != firstRow.Site) || (row.LoggerID != firstRow.LoggerID))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Public entry point for refilling the channel list from outside the frame.
        /// </summary>
        public void LoadData()
        {
            frameChannelList.LoadData();
        }

        /// <summary>
        /// Passes the identity of one logger to the channel list so that only that logger's rows
        /// are refreshed.
        /// </summary>
        public void ReloadLogger(string aArea, string aSite, string aLogger)
        {
            frameChannelList.ReloadLogger(aArea, aSite, aLogger);
        }

        /// <summary>
        /// Fills the grid the first time the frame loads; LoadData does the same thing on demand.
        /// </summary>
        private void FrameLoggerListNew_Load(object sender, EventArgs e)
        {
            frameChannelList.LoadData();
        }

        /// <summary>
        /// A click writes the focused row's identity into the shared LoggerSelection. Clicks of two
        /// or more evaluate the selected rows, so a double click opens a chart.
        /// </summary>
        private void loggerView_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            FrameChannelList.RowChannel focusedRow = frameChannelList.gridView.GetFocusedRow() as FrameChannelList.RowChannel;
            if (focusedRow != null)
                LoggerSelection.Select(focusedRow.Area, focusedRow.Site, focusedRow.LoggerID, focusedRow.Channel, false);

            if (e.Clicks >= 2)
            {
                EvaluateChannels(true);
            }
        }

        /// <summary>
        /// Collects rows and opens an offline chart for them. With selected true it takes the grid
        /// selection; with false it takes the visible rows in view order, by index from 0 to
        /// RowCount minus one. Both paths stop at MaxCurveCount rows and warn only when more rows
        /// were available. For example, with a limit of 8, ten selected rows give eight curves and
        /// a warning, while exactly eight give no warning.
        /// </summary>
        public void EvaluateChannels(bool selected)
        {
            try
            {
                List<FrameChannelList.RowChannel> rows = new List<FrameChannelList.RowChannel>();
                if (selected)
                {
                    int[] selectedRowHandles = frameChannelList.gridView.GetSelectedRows();
                    foreach (int handle in selectedRowHandles)
                    {
                        FrameChannelList.RowChannel currentRow = (FrameChannelList.RowChannel)frameChannelList.gridView.GetRow(handle);
                        rows.Add(currentRow);
                        if (rows.Count == DefaultChartSettings.Settings.MaxCurveCount)
                        {
                            if (selectedRowHandles.Length > DefaultChartSettings.Settings.MaxCurveCount)
                                XtraMessageBox.Show(this, Properties.Resources.ToMuchChannelsSelected, Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            break;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < frameChannelList.gridView.RowCount; i++)
                    {
                        FrameChannelList.RowChannel currentRow = (FrameChannelList.RowChannel)frameChannelList.gridView.GetRow(i);
                        rows.Add(currentRow);
                        if (rows.Count == DefaultChartSettings.Settings.MaxCurveCount)
                        {
                            if (frameChannelList.gridView.RowCount > DefaultChartSettings.Settings.MaxCurveCount)
                                XtraMessageBox.Show(this, Properties.Resources.ToMuchChannelsSelected, Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            break;
                        }
                    }
                }
                // If nothing was selected, the focused row alone is evaluated.
                if ((rows.Count == 0) && (this.FocusedRow != null))
                {
                    rows.Add(this.FocusedRow);
                }
                if (rows.Count > 0)
                {
                    EvaluationNew.FormChart frmChart = EvaluationNew.FormChart.CreateOffline(this.ParentForm);
                    // A false result from the chart means the time selection was rejected;
                    // evaluation stops and nothing more is shown here.
                    bool timeSelectionValid = frmChart.PrepareEvalOffline(rows, frameTimeSelection.TimeSelection, frameTimeSelection.TimeSelectionBounds);
                    if (!timeSelectionValid) return;

                    frmChart.EvaluateOffline(this.ParentForm);
                }
                else if (frameChannelList.gridView.RowCount == 0)
                {
                    UIUtils.WarningBox(Properties.Resources.NoEnabledChannel);
                }
                else
                {
                    // The grid has rows at this point, so CheckFilterResult, which only builds a
                    // message for an empty grid, returns null and the generic no-channels warning
                    // is shown.
                    string errorMessage = this.CheckFilterResult();
                    if (string.IsNullOrEmpty(errorMessage))
                        UIUtils.WarningBox(Properties.Resources.ErrorNoChannelsSelected);
                    else
                        UIUtils.WarningBox(errorMessage, this.ParentForm);
                }
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                // Reflection wraps the real exception, so the inner message is shown instead; this
                // catch must come before the general one.
                UIUtils.ErrorBox(ex.InnerException.Message, this.ParentForm);
            }
            catch (Exception ex)
            {
                UIUtils.ErrorBox(ex.Message, this.ParentForm);
            }
        }

        private void loggerView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
        }
       
        /// <summary>
        /// Оперативный просмотр файла
        /// </summary>
        public override void Open(object aEntityID)
        {
            FrameChannelList.RowChannel row;

            try
            {
                row = FocusedRow;
                if (row != null)
                {
                    LoggerRecord record = new LoggerRecord();
                    record.LoadFromFile(row.FileName, true);
                    FormLogger.Execute(ParentForm, record, FormLoggerStyle.Open, null);
                }
                else
                {
                    // A null file name means the logger directory has no detailed data file.
                    string fileName = LoggerDataStore.GetLastDetailedFileName(LoggerSelection.Area, LoggerSelection.Site, LoggerSelection.Logger);
                    if (fileName == null)
                    {
                        XtraMessageBox.Show(this, Properties.Resources.DataDirectoryIsEmpty, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        DataFileDetailed dataFile = new DataFileDetailed(fileName);
                        // Only a header that matches the directory opens the file directly. Any
                        // mismatch lets the user choose between deleting the directory, moving it
                        // to the header's identity, rewriting the headers, opening the file
                        // anyway, or doing nothing.
                        if (LoggerDataStore.CheckDirectoryCorrespondence(dataFile, LoggerSelection.Area, LoggerSelection.Site, LoggerSelection.Logger) == LoggerDirectoryConcord.OK)
                        {
                            LoggerRecord record = new LoggerRecord();
                            record.LoadFromFile(fileName, true);
                            FormLogger.Execute(ParentForm, record, FormLoggerStyle.Open, null);
                        }
                        else
                        {
                            AssureDirectoryConsentResult result = DialogAssureDirectoryConsent.Execute(this, dataFile.LoggerHeader.Area, dataFile.LoggerHeader.Site, dataFile.LoggerHeader.Logger);
                            switch (result)
                            {
                                case AssureDirectoryConsentResult.DeleteDirectory:
                                    // Delete ignores its argument; what it removes depends on
                                    // ActiveControl and LoggerSelection.
                                    Delete(null);
                                    break;

                                case AssureDirectoryConsentResult.RenameDirectory:
                                    // Moves the files into the directory named by the identity
                                    // stored in the file header.
                                    RenameLoggerDirectory(dataFile.LoggerHeader.Area, dataFile.LoggerHeader.Site, dataFile.LoggerHeader.Logger);
                                    break;

                                case AssureDirectoryConsentResult.RenameLogger:
                                    // Rewrites the file headers with the identity from
                                    // LoggerSelection instead of moving anything.
                                    RenameLogger();
                                    break;

                                case AssureDirectoryConsentResult.OpenLogger:
                                    LoggerRecord record = new LoggerRecord();
                                    record.LoadFromFile(fileName, true);
                                    FormLogger.Execute(ParentForm, record, FormLoggerStyle.Open, null);
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading or in the chosen action is shown as an error box and
                // not passed on.
                XtraMessageBox.Show(this, ex.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Moves every file from the selected logger's directory into the directory for the given
        /// area, site and logger. It then removes the source directory and any parent directories
        /// it leaves empty, and refreshes the tree and the grid.
        /// </summary>
        private void RenameLoggerDirectory(string aArea, string aSite, string aLogger)
        {
            string destDir = LoggerDataStore.GetLoggerDirecrory(aArea, aSite, aLogger);
            // If the destination directory is occupied, the user must confirm; Yes deletes its
            // top-level files, while subdirectories are left in place.
            if (!LoggerDataStore.IsLoggerDirectoryFree(destDir))
            {
                if (XtraMessageBox.Show(this, Properties.Resources.DestDirectoryNotEmpty, ApplicationInfo.ApplicationName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                {
                    return;
                }

                DirectoryInfo dir = new DirectoryInfo(destDir);
                foreach (var fi in dir.GetFiles())
                {
                    File.Delete(fi.FullName);
                }
            }
            // Creates the destination directory if it is missing; an existing directory is kept.
            Directory.CreateDirectory(destDir);

            string sourceDir = LoggerDataStore.GetLoggerDirecrory(LoggerSelection.Area, LoggerSelection.Site, LoggerSelection.Logger);
            DirectoryInfo sourceDirInfo = new DirectoryInfo(sourceDir);
            foreach (FileInfo fi in sourceDirInfo.GetFiles())
            {
                File.Move(fi.FullName, Path.Combine(destDir, fi.Name));
            }

            DirectoryInfo parent1 = sourceDirInfo.Parent;
            // Non-recursive delete; the moves above have emptied the source directory of files
            // first.
            Directory.Delete(sourceDir);
            // Removes the site directory and then the area directory, each only if nothing is left
            // inside it, so an emptied hierarchy disappears.
            if (parent1.GetFileSystemInfos().Length == 0)
            {
                DirectoryInfo parent2 = parent1.Parent;
                Directory.Delete(parent1.FullName);
                if (parent2.GetFileSystemInfos().Length == 0)
                    Directory.Delete(parent2.FullName);
            }

            // Names are compared without regard to case. A change of area refreshes both the old
            // and the new branch. Within one area, a matching site name refreshes that site, and a
            // different site refreshes the whole area branch (null sector).
            if (string.Compare(LoggerSelection.Area, aArea, true) != 0)
            {
                FrameTree.UpdateBranch(LoggerSelection.Area, LoggerSelection.Site, null);
                FrameTree.UpdateBranch(aArea, aSite, null);
            }
            else
            {
                string sectorToUpdate = null;
                if (string.Compare(LoggerSelection.Site, aSite, true) == 0)
                    sectorToUpdate = aSite;
                FrameTree.UpdateBranch(aArea, sectorToUpdate, null);
            }

            // Reloads the grid and moves the tree back to the Data frame after the files have
            // moved.
            frameChannelList.LoadData();
            FrameTree.FindBranch(FrameType.Data);
        }

        /// <summary>
        /// Stamps LoggerSelection's area, site and logger into every data file in the selected
        /// logger's directory. Detailed files are patched in their binary headers and renamed;
        /// statistical files have their text lines replaced.
        /// </summary>
        private void RenameLogger()
        {
            // Each name is written into an 8-byte header field, so names longer than 8 characters
            // are rejected before any file is touched.
            if (LoggerSelection.Area.Length > 8)
                throw new Exception(Properties.Resources.AreaNameTooLong);

            if (LoggerSelection.Site.Length > 8)
                throw new Exception(Properties.Resources.SiteNameTooLong);

            if (LoggerSelection.Logger.Length > 8)
                throw new Exception(Properties.Resources.LoggerIDTooLong);

            string dirPath = LoggerDataStore.GetLoggerDirecrory(LoggerSelection.Area, LoggerSelection.Site, LoggerSelection.Logger);
            DirectoryInfo dir = new DirectoryInfo(dirPath);
            FileInfo[] files = dir.GetFiles();

            foreach (FileInfo file in files)
            {
                if (DataFileDetailed.IsDataFileDetailed(file.FullName))
                {
                    this.UpdateDataFileDetailed(file.FullName);
                    // The renamed file keeps its extension and takes the logger name as its base
                    // name.
                    File.Move(file.FullName, Path.Combine(file.DirectoryName, LoggerSelection.Logger + file.Extension));
                }
                if (DataFileStatistical.IsDataFileStatistical(file.FullName))
                {
                    this.UpdateDataFileStatistical(file.FullName);
                }
            }

            // Reloads the grid so that it shows the new identity.
            frameChannelList.LoadData();
        }

        /// <summary>
        /// Rewrites only the logger header block at the start of a detailed file. It reads
        /// DataFileDetailedLoggerHeader.Size bytes and overwrites the area, site and logger fields
        /// (8 bytes each at their offsets). It then seeks back to position 0 and writes the block
        /// in place, so the data after the header is left untouched.
        /// </summary>
        private void UpdateDataFileDetailed(string aFilePath)
        {
            FileStream fileStream = new FileStream(aFilePath, FileMode.Open, FileAccess.ReadWrite);
            try
            {
                byte[] buffer = new byte[DataFileDetailedLoggerHeader.Size];
                fileStream.Read(buffer, 0, buffer.Length);
                DataFileDetailedItem.SetString(buffer, LoggerSelection.Area, DataFileDetailedLoggerHeader.offsetArea, 8);
                DataFileDetailedItem.SetString(buffer, LoggerSelection.Site, DataFileDetailedLoggerHeader.offsetSite, 8);
                DataFileDetailedItem.SetString(buffer, LoggerSelection.Logger, DataFileDetailedLoggerHeader.offsetLogger, 8);
                fileStream.Seek(0, SeekOrigin.Begin);
                fileStream.Write(buffer, 0, buffer.Length);
            }
            finally
            {
                // The stream is closed even if a read or write throws.
                fileStream.Close();
            }
        }

        /// <summary>
        /// Loads the statistical file, replaces its area, site and logger lines with
        /// LoggerSelection's values, and saves it back to the same path.
        /// </summary>
        internal void UpdateDataFileStatistical(string aFilePath)
        {
            DataFileStatistical dataFile = new DataFileStatistical();
            dataFile.Path = aFilePath;
            dataFile.LoadData();
            dataFile.UpdateLineValue(DataFileStatistical.coLineArea, LoggerSelection.Area);
            dataFile.UpdateLineValue(DataFileStatistical.coLineSite, LoggerSelection.Site);
            dataFile.UpdateLineValue(DataFileStatistical.coLineLoggerID, LoggerSelection.Logger);
            dataFile.SaveAs(aFilePath);
        }

        /// <summary>
        /// Оперативное создание нового субъекта данного FocusedFrame.
        /// </summary>
        /// <returns>ID созданного субъекта</returns>
        public override object New()
        {
            try
            {
                
                EvaluationNew.FormChart frmChart = EvaluationNew.FormChart.CreateOffline(FormBrowse._Me);
                List<FrameChannelList.RowChannel> rows = new List<FrameChannelList.RowChannel>();

                int[] selectedRowHandles = frameChannelList.gridView.GetSelectedRows();
                foreach (int handle in selectedRowHandles)
                {
                    rows.Add((FrameChannelList.RowChannel)frameChannelList.gridView.GetRow(handle));
                    if (rows.Count == DefaultChartSettings.Settings.MaxCurveCount)
                        break;
                }

                if (rows.Count > 0)
                {
                    frmChart.BeginNewFile(FormBrowse._Me, rows, frameTimeSelection.TimeSelection, frameTimeSelection.TimeSelectionBounds);
                }                                
                else
                {
                    frmChart.BeginNewFile(FormBrowse._Me);
                }                
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(FormBrowse._Me, ex.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return null;
        }

        /// <summary>
        /// Levels are ordered so that decrementing moves one step up the hierarchy, from Logger to
        /// Site to Area to Data; Delete's loop depends on this order.
        /// </summary>
        private enum DataLevel
        {
            Data = 0,
            Area = 1,
            Site = 2,
            Logger = 3
        }

        /// <summary>
        /// Оперативное удаление субъекта данного FocusedFrame.
        /// </summary>
        /// <param name="aEntityID">ID субъекта</param>
        public override void Delete(object aEntityID)
        {
            StringBuilder sb = new StringBuilder(100);
            DataLevel dataLevel = DataLevel.Data;
            HashSet<string> setOfPaths = new HashSet<string>();

            if (ActiveControl == null)
            {
                #region Удаление по текущему выбору

                // With no area selected there is nothing to delete.
                if (LoggerSelection.Area == null)
                {
                    return;
                }

                if (LoggerSelection.Site == null)
                {
                    dataLevel = DataLevel.Area;
                    sb.AppendLine(Properties.Resources.AreYouSureDeleteArea);
                    sb.AppendLine();
                    sb.AppendLine(LoggerSelection.Area);
                    sb.AppendLine();
                    sb.Append('(');
                    sb.Append(Path.Combine(ApplicationOptions.DataPath, LoggerSelection.Area));
                    sb.Append(')');
                }
                else
                {
                    if (LoggerSelection.Logger == null)
                    {
                        dataLevel = DataLevel.Site;
                        sb.AppendLine(Properties.Resources.AreYouSureDeleteSite);
                        sb.AppendLine();
                        sb.AppendLine(LoggerSelection.Area + '/' + LoggerSelection.Site);
                        sb.AppendLine();
                        sb.Append('(');
                        sb.Append(Path.Combine(ApplicationOptions.DataPath, LoggerSelection.Area + Path.DirectorySeparatorChar + LoggerSelection.Site));
                        sb.Append(')');
                    }
                    else
                    {
                        dataLevel = DataLevel.Logger;
                        sb.AppendLine(Properties.Resources.AreYouSureDeleteLogger);
                        sb.AppendLine();
                        sb.AppendLine(LoggerSelection.Area + '/' + LoggerSelection.Site + '/' + LoggerSelection.Logger);
                        sb.AppendLine();
                        sb.Append('(');
                        sb.Append(Path.Combine(ApplicationOptions.DataPath, LoggerSelection.Area + Path.DirectorySeparatorChar + LoggerSelection.Site + Path.DirectorySeparatorChar + LoggerSelection.Logger));
                        sb.Append(')');
                    }
                }

                if (XtraMessageBox.Show(ParentForm, sb.ToString(), ApplicationInfo.ApplicationName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    return;
                }

                // Only this one path is deleted in selection mode; dataLevel decides how far up
                // the cleanup may go.
                setOfPaths.Add(LoggerSelection.GetPath(true, false));
                #endregion
            }
            else
            {
                #region Удалить из загрузки (ActiveFrame)
                // Grid rows always mean logger directories, so the cleanup may climb to the site
                // and area levels.
                dataLevel = DataLevel.Logger;

                DevExpress.XtraGrid.Views.Grid.GridView activeView = frameChannelList.gridView;
                List<FrameChannelList.RowChannel> rows = new List<FrameChannelList.RowChannel>();
                foreach (int i in activeView.GetSelectedRows())
                {
                    FrameChannelList.RowChannel s = activeView.GetRow(i) as FrameChannelList.RowChannel;
                    if (s != null)
                    {
                        rows.Add(s);
                    }
                }
                if (rows.Count == 0) return;

                sb.AppendLine(Properties.Resources.AreYouSureDeleteLogger); sb.AppendLine();
                HashSet<string> diff = new HashSet<string>();

                foreach (FrameChannelList.RowChannel s in rows)
                {
                    // Rows are channels, so several rows from one logger collapse into one
                    // directory in the set.
                    setOfPaths.Add(Path.GetDirectoryName(s.FileName));
                    diff.Add(s.ShortPath);
                }

                foreach (var d in diff) { sb.AppendLine(d); }

                // The full directory is shown only when all rows name the same logger.
                if (diff.Count == 1)
                {
                    sb.AppendLine();
                    sb.Append('(');
                    sb.Append(setOfPaths.First());
                    sb.Append(')');
                }

                if (XtraMessageBox.Show(ParentForm, sb.ToString(), ApplicationInfo.ApplicationName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    return;
                }

                #endregion
            }

            try
            {
                foreach (string s in setOfPaths)
                {
                    DirectoryInfo dir = new DirectoryInfo(s);
                    DataLevel lev = dataLevel;
                    // Deletes the directory recursively, then steps up one level. It stops at Data
                    // or when the parent still has subdirectories; otherwise it asks whether the
                    // now-empty parent should go too, and Yes repeats the loop on it. For example,
                    // at Logger level it removes the logger, then asks about the site (lev is
                    // Site), then about the area, and then stops. An Area delete stops right after
                    // the first pass.
                    do
                    {
                        dir.Delete(true);
                        lev--;
                        if (lev == DataLevel.Data) // Если был выбран subject - только его и нужно удалить
                            break;

                        dir = dir.Parent;

                        // Only subdirectories keep a parent alive; files left in it do not stop
                        // the question.
                        if (dir.GetDirectories().Length != 0)
                            break;
                        
                        sb.Length = 0;

                        if (lev == DataLevel.Site)
                            sb.AppendLine(Properties.Resources.DeleteSiteToo);
                        else
                            sb.AppendLine(Properties.Resources.DeleteAreaToo);
                        
                        sb.AppendLine();
                        sb.Append(dir.Name);
                    }
                    while (XtraMessageBox.Show(ParentForm, sb.ToString(), ApplicationInfo.ApplicationName,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes);
                }
            }
            catch (Exception ex)
            {
                // The try block covers the whole loop, so a failure skips any paths not yet
                // deleted; the reloads below still run.
                XtraMessageBox.Show(ParentForm, ex.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Thread.Sleep(0);
            // Refreshes the area branch and reloads the views whether or not the deletes
            // succeeded.
            FrameTree.UpdateBranch(LoggerSelection.Area, null, null);
            frameChannelList.LoadData();
            FrameTree.FindBranch(FrameType.Data);
            FormBrowse.LoadFrame(FrameType.Data, null);
        }
        
        /// <summary>
        /// Оперативное создание отчета субъекта данного FocusedFrame.
        /// </summary>
        public override void PrintPreview()
        {
            // Previews the grid control that the channel list displays.
            PrintingPreview.ExecutePrintPreview(frameChannelList.gridView.GridControl);
        }

        /// <summary>
        /// Оперативный экспорт субъекта данного FocusedFrame.
        /// </summary>
        public override void ExportWysiwyg()
        {
            // Exports the grid as it is displayed, with a fixed base name for the export.
            DialogExportGridWysiwyg.Execute(frameChannelList.gridView, "briteno_export");
        }

        public void CopyToClipBoard()
        {
            // Copies the grid's selected rows using DevExpress's own clipboard format.
            frameChannelList.gridView.CopyToClipboard();
        }

        /// <summary>
        /// Explains an empty grid and returns null when the grid has rows. It collects a line for
        /// each logger whose directory and header do not match, and adds DataDirectoryIsEmpty, also
        /// written to the log, if any logger has no detailed file. An empty string means no problem
        /// was found. Any exception is logged in red and its message returned.
        /// </summary>
        public string CheckFilterResult()
        {
            if (frameChannelList.gridView.RowCount == 0)
            {
                try
                {
                    StringBuilder buffer = new StringBuilder();

                    if (CheckLoggerDirectory(buffer, LoggerSelection.Area, LoggerSelection.Site, LoggerSelection.Logger))
                    {
                        FormBrowse.LogWrite("LoadingData", Properties.Resources.DataDirectoryIsEmpty + ": " +
                            LoggerDataStore.GetLoggerDirecrory(LoggerSelection.Area, LoggerSelection.Site, LoggerSelection.Logger));

                        buffer.Append(Properties.Resources.DataDirectoryIsEmpty);
                    }

                    return buffer.ToString();
                }
                catch (Exception ex)
                {
                    FormBrowse.LogWrite("LoadingData", Color.Red, ex.Message);
                    return ex.Message;
                }
            }
            return null;
        }

        /// <summary>
        /// Descends from the most specific non-null argument. A null area scans every area under
        /// DataPath, a null site scans the area's sites, a null logger scans the site's loggers,
        /// and otherwise one logger is checked. It uses |= so that every branch is visited, and
        /// returns true if any logger directory has no detailed file.
        /// </summary>
        private bool CheckLoggerDirectory(StringBuilder buffer, string aArea, string aSite, string aLogger)
        {
            bool Result = false;
            if (aArea == null)
            {
                DirectoryInfo DirInfo = new DirectoryInfo(ApplicationOptions.DataPath);
                foreach (DirectoryInfo Info in DirInfo.GetDirectories())
                {
                    Result |= CheckLoggerDirectory(buffer, Info.Name, null, null);
                }
            }
            else
            {
                if (aSite == null)
                {
                    DirectoryInfo DirInfo = new DirectoryInfo(Path.Combine(ApplicationOptions.DataPath, aArea));
                    foreach (DirectoryInfo Info in DirInfo.GetDirectories())
                    {
                        Result |= CheckLoggerDirectory(buffer, aArea, Info.Name, null);
                    }
                }
                else
                {
                    if (aLogger == null)
                    {
                        DirectoryInfo DirInfo = new DirectoryInfo(Path.Combine(ApplicationOptions.DataPath, aArea + Path.DirectorySeparatorChar + aSite));
                        foreach (DirectoryInfo Info in DirInfo.GetDirectories())
                        {
                            Result |= CheckLoggerDirectory(buffer, aArea, aSite, Info.Name);
                        }
                    }
                    else
                    {
                        string fileName = LoggerDataStore.GetLastDetailedFileName(aArea, aSite, aLogger);
                        // A missing file is reported through the return value and adds no line to
                        // the buffer.
                        if (fileName == null) return true;

                        DataFileDetailed dataFile = new DataFileDetailed(fileName);
                        LoggerDirectoryConcord concord = FrameChannelList.CheckDirectoryCorrespondence(dataFile, aArea, aSite, aLogger);
                        // Mismatches are written as "area/site/logger: reason", one per line.
                        if (concord != LoggerDirectoryConcord.OK)
                        {
                            buffer.Append(aArea);
                            buffer.Append('/');
                            buffer.Append(aSite);
                            buffer.Append('/');
                            buffer.Append(aLogger);
                            buffer.Append(": ");
                            buffer.AppendLine(LoggerDataStore.ToString(concord));
                        }
                    }
                }
            }
            return Result;
        }

        #region Событийные процедуры

        /// <summary>
        /// Copies the focused row into LoggerSelection only while the channel list is the active
        /// control; otherwise the selection keeps its current value. GetRow can return null for an
        /// invalid handle, hence the check.
        /// </summary>
        private void loggerView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (ActiveControl == this.frameChannelList)
            {
                FrameChannelList.RowChannel focusedRow = (FrameChannelList.RowChannel)this.frameChannelList.gridView.GetRow(e.FocusedRowHandle);
                if (focusedRow != null)
                    LoggerSelection.Select(focusedRow.Area, focusedRow.Site, focusedRow.LoggerID, focusedRow.Channel, false);
            }
        }

        #endregion

        #region Storing and loading settings

        /// <summary>
        /// Загрузить умолчания для всех контролов, которые относятся к этому фрэйму.
        /// </summary>
        public override void LoadDefaults()
        {
            base.LoadDefaults();
            if (frameChannelList != null)
                frameChannelList.LoadDefaults();
        }
       
        /// <summary>
        /// Load Settings
        /// </summary>
        public override void LoadSettings()
        {
            base.LoadSettings();
            if (frameChannelList != null)
                frameChannelList.LoadSettings();
        }

        /// <summary>
        /// Store Default
        /// </summary>
        public override void SaveDefaults()
        {
            base.SaveDefaults();
            if (frameChannelList != null)
                frameChannelList.SaveDefaults();
        }

        /// <summary>
        /// Store Settings
        /// </summary>
        public override void SaveSettings()
        {
            base.SaveSettings();
            if (frameChannelList != null)
                frameChannelList.SaveSettings();
            if (frameTimeSelection != null)
                ApplicationOptions.LastUsedTimeSelection = (int)frameTimeSelection.TimeSelection; 
        }

        #endregion
    }
}
