/*
 * Builds and shows a read-only grid of every channel found in the detailed data files under the
 * application data directory, one level each for area, site and logger. CreateDatasource resets
 * the shared row counter and walks the folders, handing each logger folder to
 * CreateLoggerChannelRows. That method reads the logger's last detailed file, makes one row per
 * active named channel and records whether the folder names agree with the file header.
 * ReloadLogger swaps one logger's rows inside the bound list in place. Rows whose folders disagree
 * are drawn in red and can be listed by ShowWrongChannels.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace BriteNo
{
    /// <summary>
    /// Display a list of all channels of loggers stored on this computer
    /// </summary>
    public class FrameChannelList : FrameCommon
    {
        /// <summary>
        /// One grid row per active, named channel. The grid binds its columns to these properties
        /// by name, and XmlIgnore keeps Address, ShortPath and PathFlag out of XML serialization.
        /// </summary>
        public class RowChannel
        {
            /// <summary>
            /// Shared by every instance: each new row takes the current value and then increments
            /// it. CreateDatasource resets it to 0, so Ids count rows in creation order since the
            /// last rebuild.
            /// </summary>
            internal static int id;
            private int _Id;

            private string _Area;
            private string _Site;
            private string _LoggerID;
            private string _LoggerComment;
            private string _Channel;
            private bool _IsPulse;
            private string _ChannelComment;

            private LoggerAddress _Address;
            private DateTime _LastAccess;

            private string _FileName;
            private string _ShortPath;
            private LoggerDirectoryConcord _PathFlag;

            private DateTime _FirstValueDate;
            private DateTime _LastValueDate;

            /// <summary>
            /// Text fields start as empty strings so that grid cells and the equality checks in
            /// SelectRow see "" and not null. LoggerComment, FileName and ShortPath stay null until
            /// they are set. The blank row added by CreateDatasource(true) is built only by this
            /// constructor.
            /// </summary>
            public RowChannel()
            {
                _Area = "";
                _Site = "";
                _LoggerID = "";
                _Channel = "";
                _IsPulse = false;
                _ChannelComment = "";

                _Id = id++;
            }

            public int Id
            {
                get { return _Id; }
            }

            public string Area
            {
                get { return _Area; }
                set { _Area = value; }
            }

            public string Site
            {
                get { return _Site; }
                set { _Site = value; }
            }

            public string LoggerID
            {
                get { return _LoggerID; }
                set { _LoggerID = value; }
            }

            public string LoggerComment
            {
                get { return _LoggerComment; }
                set { _LoggerComment = value; }
            }

            public string Channel
            {
                get { return _Channel; }
                set { _Channel = value; }
            }

            public bool IsPulse
            {
                get { return _IsPulse; }
                set { _IsPulse = value; }
            }

            /// <summary>
            /// Read-only, derived from IsPulse, and returns localized text; the gcChannelType
            /// column binds to it.
            /// </summary>
            public string ChannelType
            {
                get
                {
                    if (_IsPulse)
                    {
                        return Properties.Resources.ChannelPulse;
                    }
                    return Properties.Resources.ChannelAnalog;
                }
            }

            public string ChannelComment
            {
                get { return _ChannelComment; }
                set { _ChannelComment = value; }
            }

            [System.Xml.Serialization.XmlIgnore]
            public LoggerAddress Address
            {
                get { return _Address; }
                set { _Address = value; }
            }

            public DateTime LastAccess
            {
                get { return _LastAccess; }
                set { _LastAccess = value; }
            }

            public string FileName
            {
                get { return _FileName; }
                set { _FileName = value; }
            }

            [System.Xml.Serialization.XmlIgnore]
            public string ShortPath
            {
                get { return _ShortPath; }
                set { _ShortPath = value; }
            }

            [System.Xml.Serialization.XmlIgnore]
            public LoggerDirectoryConcord PathFlag
            {
                get { return _PathFlag; }
                set { _PathFlag = value; }
            }

            public DateTime FirstValueDate
            {
                get { return _FirstValueDate; }
                set { _FirstValueDate = value; }
            }

            public DateTime LastValueDate
            {
                get { return _LastValueDate; }
                set { _LastValueDate = value; }
            }
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gcChannels;
        private DevExpress.XtraGrid.Views.Grid.GridView gvChannels;
        private DevExpress.XtraGrid.Columns.GridColumn gcArea;
        private DevExpress.XtraGrid.Columns.GridColumn gcSite;
        private DevExpress.XtraGrid.Columns.GridColumn gcLoggerID;
        private DevExpress.XtraGrid.Columns.GridColumn gcChannel;
        private DevExpress.XtraGrid.Columns.GridColumn gcComment;
        private DevExpress.XtraGrid.Columns.GridColumn gcChannelType;
        private SelmeVia.GridColumnsPopupMenu gridColumnsPopupMenu;
        private DevExpress.XtraGrid.Columns.GridColumn gcLastAccess;
        private DevExpress.XtraGrid.Columns.GridColumn gcLoggerComment;
        private DevExpress.XtraGrid.Columns.GridColumn gcAddress;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column FieldName values must match RowChannel property names, and LoadSettings looks
        /// columns up by those names. The view is read-only, allows multi-select and incremental
        /// search, and the RowStyle, FocusedRowChanged and MouseUp handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameChannelList));
            this.gcChannels = new DevExpress.XtraGrid.GridControl();
            this.gvChannels = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcArea = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSite = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLoggerID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLoggerComment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcChannel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcChannelType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLastAccess = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcComment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnsPopupMenu = new SelmeVia.GridColumnsPopupMenu();
            ((System.ComponentModel.ISupportInitialize)(this.gcChannels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvChannels)).BeginInit();
            this.SuspendLayout();
            // 
            // gcChannels
            // 
            resources.ApplyResources(this.gcChannels, "gcChannels");
            this.gcChannels.MainView = this.gvChannels;
            this.gcChannels.Name = "gcChannels";
            this.gcChannels.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvChannels});
            // 
            // gvChannels
            // 
            this.gvChannels.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gvChannels.Appearance.HideSelectionRow.BackColor")));
            this.gvChannels.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gvChannels.Appearance.HideSelectionRow.ForeColor")));
            this.gvChannels.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gvChannels.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gvChannels.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gvChannels.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcArea,
            this.gcSite,
            this.gcLoggerID,
            this.gcLoggerComment,
            this.gcChannel,
            this.gcChannelType,
            this.gcLastAccess,
            this.gcComment,
            this.gcAddress});
            this.gvChannels.GridControl = this.gcChannels;
            this.gvChannels.Name = "gvChannels";
            this.gvChannels.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvChannels.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvChannels.OptionsBehavior.AllowIncrementalSearch = true;
            this.gvChannels.OptionsBehavior.Editable = false;
            this.gvChannels.OptionsBehavior.ReadOnly = true;
            this.gvChannels.OptionsLayout.LayoutVersion = "1";
            this.gvChannels.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvChannels.OptionsSelection.MultiSelect = true;
            this.gvChannels.OptionsView.ColumnAutoWidth = false;
            this.gvChannels.OptionsView.ShowGroupPanel = false;
            this.gvChannels.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvChannels_RowStyle);
            this.gvChannels.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvLoggers_FocusedRowChanged);
            this.gvChannels.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gvChannels_MouseUp);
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
            // gcLoggerComment
            // 
            resources.ApplyResources(this.gcLoggerComment, "gcLoggerComment");
            this.gcLoggerComment.FieldName = "LoggerComment";
            this.gcLoggerComment.Name = "gcLoggerComment";
            this.gcLoggerComment.OptionsColumn.FixedWidth = true;
            // 
            // gcChannel
            // 
            resources.ApplyResources(this.gcChannel, "gcChannel");
            this.gcChannel.FieldName = "Channel";
            this.gcChannel.Name = "gcChannel";
            this.gcChannel.OptionsColumn.FixedWidth = true;
            // 
            // gcChannelType
            // 
            this.gcChannelType.AppearanceCell.Options.UseTextOptions = true;
            this.gcChannelType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gcChannelType, "gcChannelType");
            this.gcChannelType.FieldName = "ChannelType";
            this.gcChannelType.Name = "gcChannelType";
            this.gcChannelType.OptionsColumn.FixedWidth = true;
            // 
            // gcLastAccess
            // 
            resources.ApplyResources(this.gcLastAccess, "gcLastAccess");
            this.gcLastAccess.DisplayFormat.FormatString = "G";
            this.gcLastAccess.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcLastAccess.FieldName = "LastAccess";
            this.gcLastAccess.Name = "gcLastAccess";
            this.gcLastAccess.OptionsColumn.FixedWidth = true;
            // 
            // gcComment
            // 
            resources.ApplyResources(this.gcComment, "gcComment");
            this.gcComment.FieldName = "ChannelComment";
            this.gcComment.Name = "gcComment";
            this.gcComment.UnboundExpression = "";
            this.gcComment.UnboundType = DevExpress.Data.UnboundColumnType.Bound;
            // 
            // gcAddress
            // 
            resources.ApplyResources(this.gcAddress, "gcAddress");
            this.gcAddress.FieldName = "Address";
            this.gcAddress.Name = "gcAddress";
            this.gcAddress.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // gridColumnsPopupMenu
            // 
            this.gridColumnsPopupMenu.GridView = this.gvChannels;
            this.gridColumnsPopupMenu.Name = "gridCustomPopupMenu1";
            resources.ApplyResources(this.gridColumnsPopupMenu, "gridColumnsPopupMenu");
            // 
            // FrameChannelList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcChannels);
            this.Name = "FrameChannelList";
            ((System.ComponentModel.ISupportInitialize)(this.gcChannels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvChannels)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Init

        public FrameChannelList()
            : base(FrameType.Data)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Exposes the view to the base frame; SelectRow and Open also reach the grid through it.
        /// </summary>
        public override DevExpress.XtraGrid.Views.Grid.GridView gridView
        {
            get { return gvChannels; }
        }

        public bool HasFocus
        {
            get { return gcChannels.Focused; }
        }

        #endregion

        #region Logger Directories

        /// <summary>
        /// ShowWrongChannels stops only once its counter exceeds this, so at most six distinct
        /// logger paths are listed. The ellipsis is appended at the first channel reached after the
        /// sixth path, whatever that channel's path is.
        /// </summary>
        const int messageMaxLoggers = 5;


        /// <summary>
        /// Create a list of channels from all logger stored on this computer.
        /// </summary>
        /// <param name="includeEmpty">Include an empty row for adding loggers.</param>
        public static List<RowChannel> CreateDatasource(Boolean includeEmpty)
        {
            // Resetting here makes Ids restart at 0 on every rebuild, so the optional blank row
            // gets Id 0.
            RowChannel.id = 0;
            List<RowChannel> channelList = new List<RowChannel>();
            if (includeEmpty)
            {
                channelList.Add(new RowChannel());
            }

            // If the data directory is missing, the list holds only the optional blank row.
            DirectoryInfo di = new DirectoryInfo(ApplicationOptions.DataPath);
            if (!di.Exists)
            {
                return channelList;
            }

            // Only subdirectories are visited at each of the three levels; loose files in the
            // area, site or logger folders are ignored.
            DirectoryInfo[] areas = di.GetDirectories();
            foreach (DirectoryInfo area in areas)
            {
                String areaName = area.Name;

                DirectoryInfo[] sites = area.GetDirectories();
                foreach (DirectoryInfo site in sites)
                {
                    String siteName = site.Name;

                    DirectoryInfo[] loggers = site.GetDirectories();
                    foreach (DirectoryInfo logger in loggers)
                    {
                        // An index of -1 means the rows are appended to the end of the list.
                        CreateLoggerChannelRows(channelList, areaName, siteName, logger.Name, -1);
                    }
                }
            }
            return channelList;
        }

        /// <summary>
        /// Adds rows for the channels in one logger's last detailed file. When no such file exists,
        /// it adds nothing. When aIndex is 0 or more, rows are inserted one after another from that
        /// position; otherwise they are appended.
        /// </summary>
        private static void CreateLoggerChannelRows(List<RowChannel> aChannelList, String aArea, String aSite, String aLogger, Int32 aIndex)
        {
            String path = LoggerDataStore.GetLastDetailedFileName(aArea, aSite, aLogger);
            if (path == null)
            {
                return;
            }

            // Each flag limits logging to one message per field for each call. A bad timestamp in
            // the header is therefore reported once per logger, although the header property is
            // read again for every channel.
            Boolean firstValueWarned = false;
            Boolean lastValueWarned = false;

            DataFileDetailed file = new DataFileDetailed(path);

            foreach (DataFileDetailedChannelHeader cha in file.ChannelHeader)
            {
                // Inactive channels and channels with an empty name produce no row.
                if (cha is DataFileDetailedChannelHeaderActive && cha.ChannelName != "")
                {
                    RowChannel row = new RowChannel();
                    // Area, site and logger come from the file header, not from the folder names.
                    // They can differ, and that difference is what PathFlag records.
                    row.Area = file.LoggerHeader.Area;
                    row.Site = file.LoggerHeader.Site;
                    row.LoggerID = file.LoggerHeader.Logger;
                    // The two comment fields are joined with no separator.
                    row.LoggerComment = file.LoggerHeader.LoggerComment01 + file.LoggerHeader.LoggerComment02;
                    row.Channel = cha.ChannelName;
                    row.IsPulse = cha is DataFileDetailedChannelHeaderPulse;
                    row.ChannelComment = ((DataFileDetailedChannelHeaderActive)cha).ChannelComment;
                    row.FileName = path;
                    // The row starts with the detailed file's write time. The checks below raise
                    // it to the newest write time among that file and the channel's .DYS and .HRS
                    // files.
                    row.LastAccess = File.GetLastWriteTime(path);
                    row.Address = StoredLoggers.LoadLoggerAddress(row.Area, row.Site, row.LoggerID);
                    try
                    {
                        row.FirstValueDate = file.LoggerHeader.FirstValue;
                    }
                    catch
                    {
                        if (!firstValueWarned)
                        {
                            String msg = Properties.Resources.DateTimeNotValid + "!  " +
                                Properties.Resources.File + ": " + path + "  " +
                                Properties.Resources.Field + ": " + Properties.Resources.FirstValueTimeStamp;
                            FormBrowse.LogWrite("LoadingData", Color.Red, msg);
                            firstValueWarned = true;
                        }
                        // An unreadable first timestamp falls back to DateTime.MinValue, and an
                        // unreadable last one falls back to DateTime.MaxValue below, giving the
                        // widest possible range.
                        row.FirstValueDate = DateTime.MinValue;
                    }
                    try
                    {
                        row.LastValueDate = file.LoggerHeader.LastValue;
                    }
                    catch
                    {
                        if (!lastValueWarned)
                        {
                            String msg = Properties.Resources.DateTimeNotValid + "!  " +
                                Properties.Resources.File + ": " + path + "  " +
                                Properties.Resources.Field + ": " + Properties.Resources.LastValueTimeStamp;
                            FormBrowse.LogWrite("LoadingData", Color.Red, msg);
                            lastValueWarned = true;
                        }
                        row.LastValueDate = DateTime.MaxValue;
                    }
                    String loggerPath = Path.GetDirectoryName(path);
                    // Per-channel files sit in the same folder as the detailed file and are named
                    // after the channel plus an extension.
                    String channelPath = Path.Combine(loggerPath, row.Channel + ".DYS");
                    if (File.Exists(channelPath))
                    {
                        DateTime channelDate = File.GetLastWriteTime(channelPath);
                        if (channelDate > row.LastAccess)
                        {
                            row.LastAccess = channelDate;
                        }
                    }

                    String hourlyPath = Path.Combine(loggerPath, row.Channel + ".HRS");
                    if (File.Exists(hourlyPath))
                    {
                        DateTime channelDate = File.GetLastWriteTime(hourlyPath);
                        if (channelDate > row.LastAccess)
                        {
                            row.LastAccess = channelDate;
                        }
                    }

                    // The post-increment places the next channel right after this one. For
                    // example, aIndex 4 with three channels fills positions 4, 5 and 6, keeping
                    // header order.
                    if (aIndex >= 0)
                    {
                        aChannelList.Insert(aIndex++, row);
                    }
                    else
                    {
                        aChannelList.Add(row);
                    }

                    // Built from the folder names with '/' on every platform. ShowWrongChannels
                    // uses it as the key for removing duplicates.
                    row.ShortPath = aArea + '/' + aSite + '/' + aLogger;

                    // This runs once per channel row, so a mismatched logger writes its log
                    // messages once for every channel it contributes.
                    row.PathFlag = CheckDirectoryCorrespondence(file, aArea, aSite, aLogger);
                }
            }
        }

        /// <summary>
        /// Asks LoggerDataStore for a bit-flag comparison of the header's area, site and logger
        /// against the folder names, and logs one red line for each of the three mismatch bits. It
        /// returns the flags unchanged; 0 means everything matches.
        /// </summary>
        public static LoggerDirectoryConcord CheckDirectoryCorrespondence(
            DataFileDetailed aDetailedFile, String aArea, String aSite, String aLogger)
        {
            LoggerDirectoryConcord concord =
                LoggerDataStore.CheckDirectoryCorrespondence(aDetailedFile, aArea, aSite, aLogger);

            if ((concord & LoggerDirectoryConcord.AreaDisent) != 0)
            {
                FormBrowse.LogWrite("LoadingData", Color.Red, Properties.Resources.NotCorrespondingAreaName);
            }
            if ((concord & LoggerDirectoryConcord.SiteDisent) != 0)
            {
                FormBrowse.LogWrite("LoadingData", Color.Red, Properties.Resources.NotCorrespondingSiteName);
            }
            if ((concord & LoggerDirectoryConcord.LoggerDisent) != 0)
            {
                FormBrowse.LogWrite("LoadingData", Color.Red, Properties.Resources.NotCorrespondingLoggerName);
            }
            // Any set bit, including ones not tested above, triggers the two detail lines
            // comparing the header path with the folder path.
            if (concord != 0)
            {
                FormBrowse.LogWrite("LoadingData", "    " +
                    Properties.Resources.Logger + ": " +
                    aDetailedFile.LoggerHeader.Area + '/' +
                    aDetailedFile.LoggerHeader.Site + '/' +
                    aDetailedFile.LoggerHeader.Logger);
                FormBrowse.LogWrite("LoadingData", "    " +
                    Properties.Resources.Directory + ": " +
                    aArea + Path.DirectorySeparatorChar +
                    aSite + Path.DirectorySeparatorChar +
                    aLogger + Path.DirectorySeparatorChar);
            }
            return concord;
        }

        public static List<RowChannel> CreateDatasource()
        {
            return CreateDatasource(false);
        }

        #endregion

        #region File name path

        /// <summary>
        /// Replaces the bound list with a freshly built one, which also restarts row Ids from 0.
        /// </summary>
        public void LoadData()
        {
            gcChannels.DataSource = CreateDatasource();
        }
        #endregion

        #region Save / Load values

        /// <summary>
        /// The default area, site, logger sort applies only when the restored layout has no sort
        /// columns.
        /// </summary>
        public override void LoadSettings()
        {
            base.LoadSettings();
            if (gvChannels.SortInfo.Count == 0)
            {
                gvChannels.Columns["Area"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                gvChannels.Columns["Site"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                gvChannels.Columns["LoggerID"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            }
        }
        #endregion


        #region Operations

        /// <summary>
        /// The argument is ignored; the logger is loaded in full from the focused row's detailed
        /// file and shown in the logger form.
        /// </summary>
        public override void Open(object aEntityID)
        {
            RowChannel lRow = (RowChannel)gridView.GetFocusedRow();

            if (lRow != null)
            {
                LoggerRecord logger = new LoggerRecord();
                logger.LoadFromFile(lRow.FileName, true);
                FormLogger.Execute(this.ParentForm, logger, FormLoggerStyle.Open, null);
            }
        }

        /// <summary>
        /// Passes the deletion on to the parent logger list.
        /// </summary>
        /// <param name="aEntityID">Id of item to delete.</param>
        public override void Delete(object aEntityID)
        {
            // Does nothing unless the frame sits directly inside a FrameLoggerListMain.
            if (Parent is FrameLoggerListMain)
            {
                ((FrameLoggerListMain)Parent).Delete(aEntityID);
            }
        }

        public override void PrintPreview()
        {
            PrintingPreview.ExecutePrintPreview(gcChannels);
        }

        public override void ExportWysiwyg()
        {
            DialogExportGridWysiwyg.Execute(gvChannels, "briteno_export");
        }

        /// <summary>
        /// Highlight row of one channel.
        /// </summary>
        public void SelectRow(String area, String site, String logger, String channel)
        {
            // The selection is cleared even if nothing matches. Only the first match is selected,
            // and the comparison is case-sensitive, unlike ReloadLogger.
            if (gridView.DataSource == null) return;
            gridView.ClearSelection();
            List<RowChannel> rows = (List<RowChannel>)gridView.DataSource;

            for (int row = 0; row < rows.Count; row++)
            {
                if (rows[row].Area == area &&
                    rows[row].Site == site &&
                    rows[row].LoggerID == logger &&
                    rows[row].Channel == channel)
                {
                    // The list index is converted to a row handle because sorting and filtering
                    // make the grid order differ from the list order.
                    gridView.SelectRow(gridView.GetRowHandle(row));
                    break;
                }
            }
        }

        /// <summary>
        /// Replaces one logger's rows inside the bound list, assuming it is a
        /// List&lt;RowChannel&gt;. The active filter string is saved first and restored afterwards,
        /// and BeginUpdate holds back repainting until EndUpdate.
        /// </summary>
        public void ReloadLogger(String aArea, String aSite, String aLogger)
        {
            String filter = gvChannels.ActiveFilterString;
            
            gvChannels.BeginUpdate();
            try
            {
                List<RowChannel> channelList = (List<RowChannel>)gcChannels.DataSource;
                Int32 row = -1;

                // Walking backwards keeps RemoveAt from shifting entries not yet visited. The
                // index ends at the lowest match, so the new rows take the place of the first old
                // one. If nothing matched, it stays -1 and the rows are appended.
                for (Int32 i = channelList.Count - 1; i >= 0   ; i--)
                {
                    RowChannel channel = channelList[i];
                    if (String.Compare(channel.Area, aArea, true) == 0 &&
                        String.Compare(channel.Site, aSite, true) == 0 &&
                        String.Compare(channel.LoggerID, aLogger, true) == 0)
                    {
                        channelList.RemoveAt(i);
                        row = i;
                    }
                }
                CreateLoggerChannelRows(channelList, aArea, aSite, aLogger, row);
            }
            finally
            {
                // Runs in finally so the filter and EndUpdate are restored even when reloading
                // throws.
                gvChannels.ActiveFilterString = filter;
                gvChannels.EndUpdate();
            }
        }
        #endregion

        #region Event Handling

        /// <summary>
        /// A left double-click opens the clicked logger through Open.
        /// </summary>
        public void gvLoggers_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Clicks >= 2)
            {
                Open(null);
            }
        }

        private void gvLoggers_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }

        /// <summary>
        /// Reacts only when the right button is part of the release, and shows the shared channels
        /// popup menu at the click point in screen coordinates. Focus then returns to the grid.
        /// </summary>
        private void gvChannels_MouseUp(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Right) == 0)
            {
                return;
            }
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = gvChannels.CalcHitInfo(e.X, e.Y);
            // no popup menu when the user clicked on a column header
            if (info.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.Column)
            {
                return;
            }
            FormBrowse.ChannelsPopupMenu.ShowPopup(gcChannels.PointToScreen(e.Location));
            gcChannels.Focus();
        }

        /// <summary>
        /// Shows the given channel names in a message box
        /// </summary>
        public static void ShowWrongChannels(List<FrameChannelList.RowChannel> wrongChannels)
        {
            // The hash set makes each logger path appear once, even though the input has one entry
            // per channel. Each line reads path, colon, then the text form of that path's flags.
            StringBuilder wrongChannelNames = new StringBuilder();
            HashSet<string> rows = new HashSet<string>();
            int loggers = 0;
            foreach (FrameChannelList.RowChannel channel in wrongChannels)
            {
                if (loggers > messageMaxLoggers)
                {
                    wrongChannelNames.Append("...");
                    break;
                }
                //Add each path once
                if (!rows.Contains(channel.ShortPath))
                {
                    rows.Add(channel.ShortPath);
                    wrongChannelNames.Append(channel.ShortPath);
                    wrongChannelNames.Append(": ");
                    wrongChannelNames.AppendLine(LoggerDataStore.ToString(channel.PathFlag));
                    loggers++;
                }
            }
            DevExpress.XtraEditors.XtraMessageBox.Show(wrongChannelNames.ToString(), Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Colors channels in red if the detailed files were stored in a wrong directory.
        /// </summary>
        private void gvChannels_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            // GetRow can return something other than a RowChannel for a handle, so the cast uses
            // as and the result is checked for null.
            RowChannel row = gvChannels.GetRow(e.RowHandle) as RowChannel;
            if (row != null && row.PathFlag != 0)
            {
                e.Appearance.ForeColor = Color.Red;
            }
        }
        #endregion
    }
}
