/*
 * Shows the data directory tree and the fixed configuration branches in a TreeView, and turns the
 * selected node into the frame FormBrowse shows and a row filter for its data. One live instance
 * is kept in _Me, so the static members do nothing, or return null, until the constructor or Show
 * has run, and again after Close or DestroyHandle. DoReload rebuilds the tree from the
 * area/site/logger directory levels under ApplicationOptions.DataPath, and the DoUpdateBranch
 * overloads resync one area, site or logger with the disk. A node's image index doubles as its
 * FrameType, and that value drives frame loading, filters, popup menus and reselection after a
 * rebuild.
 */
namespace BriteNo
{
    using DevExpress.XtraBars;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Hosts tvData and keeps the Data branch in step with the folders on disk; red text marks a
    /// logger, site or area whose folders are empty or fail the correspondence check.
    /// </summary>
    public class FrameTree : UserControl
    {
        /// <summary>
        /// Designer container that owns the image list; Dispose releases it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The instance every static member forwards to; set by the constructor, cleared by Close
        /// and by DestroyHandle when it is this instance.
        /// </summary>
        private static FrameTree _Me;
        /// <summary>
        /// While true, AfterSelect does not call LoadFrame, so selecting or clearing nodes from
        /// code does not load frames.
        /// </summary>
        private bool _InFindBranch;
        private System.Windows.Forms.ImageList imageList;
        /// <summary>
        /// Roots are always Home, Data and Configuration in that order, because their int Tags 0, 1
        /// and 2 fix their sorted order; DoFindBranch and DoUpdateBranch rely on those fixed
        /// indexes.
        /// </summary>
        private System.Windows.Forms.TreeView tvData;

        /// <summary>
        /// Registers itself as _Me, so a newer instance replaces an older one for all static calls.
        /// </summary>
        public FrameTree()
        {
            this.InitializeComponent();
            base.Dock = DockStyle.Fill;
            _Me = this;
            // From here on the tree is ordered by NodeSorter, which keeps the fixed Tag order for
            // built-in nodes and sorts directory nodes by name.
            this.tvData.TreeViewNodeSorter = new NodeSorter();
        }

        public static void Close()
        {
            _Me = null;
        }

        /// <summary>
        /// Returns null when no tree exists; otherwise returns the filter built from the current
        /// selection.
        /// </summary>
        public static string GetFilter()
        {
            if (_Me == null)
            {
                return null;
            }
            return _Me.DoGetFilter();
        }

        /// <summary>
        /// Resolves only the node types that need no names, such as Home, Data or the configuration
        /// nodes.
        /// </summary>
        public static void FindBranch(FrameType nodeType)
        {
            FindBranch(nodeType, null, null, null);
        }

        /// <summary>
        /// Area, site and logger are matched case-insensitively against node texts under Data; a
        /// name that is not found leaves the selection unchanged.
        /// </summary>
        public static void FindBranch(FrameType nodeType, string area, string site, string logger)
        {
            if (_Me != null)
            {
                _Me.DoFindBranch(nodeType, area, site, logger);
            }
        }

        /// <summary>
        /// Maps a frame type to a node, using fixed positions for built-in nodes and name lookups
        /// for the data levels. It then selects that node with AfterSelect suppressed, so the
        /// caller must load any frame itself.
        /// </summary>
        private void DoFindBranch(FrameType nodeType, string area, string site, string logger)
        {
            TreeNode selectedNode = null;
            switch (nodeType)
            {
                case FrameType.Home:
                    selectedNode = this.tvData.Nodes[0];
                    break;

                case FrameType.Data:
                    selectedNode = this.tvData.Nodes[1];
                    break;

                case FrameType.Area:
                    selectedNode = this.FindNode(this.tvData.Nodes[1], area);
                    break;

                case FrameType.Site:
                {
                    TreeNode node = this.FindNode(this.tvData.Nodes[1], area);
                    if (node != null)
                    {
                        selectedNode = this.FindNode(node, site);
                    }
                    break;
                }
                // A channel has no node of its own, so it resolves to its logger's node.
                case FrameType.Logger:
                case FrameType.Channel:
                {
                    TreeNode node2 = this.FindNode(this.tvData.Nodes[1], area);
                    if (node2 != null)
                    {
                        TreeNode node3 = this.FindNode(node2, site);
                        if (node3 != null)
                        {
                            selectedNode = this.FindNode(node3, logger);
                        }
                    }
                    break;
                }
                case FrameType.Configuration:
                    selectedNode = this.tvData.Nodes[2];
                    break;

                case FrameType.Units:
                    selectedNode = this.tvData.Nodes[2].Nodes[0];
                    break;

                case FrameType.UnitsAnalog:
                    selectedNode = this.tvData.Nodes[2].Nodes[0].Nodes[0];
                    break;

                case FrameType.UnitsPulse:
                    selectedNode = this.tvData.Nodes[2].Nodes[0].Nodes[1];
                    break;

                case FrameType.Modem:
                    selectedNode = this.tvData.Nodes[2].Nodes[1];
                    break;

                case FrameType.AutoDownload:
                    selectedNode = this.tvData.Nodes[2].Nodes[2];
                    break;
            }
            // If no node was found, for example a missing site, nothing changes.
            if (selectedNode != null)
            {
                this._InFindBranch = true;
                try
                {
                    // Expands the parent so the selected node is visible in the tree.
                    if (selectedNode.Parent != null)
                    {
                        selectedNode.Parent.Expand();
                    }
                    this.tvData.SelectedNode = selectedNode;
                    return;
                }
                finally
                {
                    // Runs even after the early return, so the flag never stays set and later user
                    // selections still load frames.
                    this._InFindBranch = false;
                }
            }
        }

        /// <summary>
        /// Builds a filter by walking up from the selected node and joining one condition per level
        /// with AND. A logger L'1 under site S under area A gives "[LoggerID] = 'L''1' AND [Site] =
        /// 'S' AND [Area] = 'A'"; single quotes are doubled so names cannot end the literal early.
        /// </summary>
        private string DoGetFilter()
        {
            string str = "";
            TreeNode selectedNode = this.tvData.SelectedNode;
            if (selectedNode.ImageIndex == 4)
            {
                str = "[LoggerID] = '" + selectedNode.Text.Replace("'", "''") + "'";
                selectedNode = selectedNode.Parent;
            }
            if (selectedNode.ImageIndex == 3)
            {
                if (str != "")
                {
                    str = str + " AND ";
                }
                str = str + "[Site] = '" + selectedNode.Text.Replace("'", "''") + "'";
                selectedNode = selectedNode.Parent;
            }
            if (selectedNode.ImageIndex == 2)
            {
                if (str != "")
                {
                    str = str + " AND ";
                }
                str = str + "[Area] = '" + selectedNode.Text.Replace("'", "''") + "'";
            }
            // The analog and pulse unit nodes replace any filter with one on IsPulse. The Units
            // node and every node not matched above give an empty string.
            if (selectedNode.ImageIndex == 14)
            {
                str = "[IsPulse] = false";
                return str;
            }
            if (selectedNode.ImageIndex == 15)
            {
                str = "[IsPulse] = true";
                return str;
            }
            if (selectedNode.ImageIndex == 7)
            {
                str = "";
            }
            return str;
        }

        /// <summary>
        /// Returns the first child of aParentNode, or the first root when it is null, whose text
        /// equals aCaption ignoring case; returns null if none matches.
        /// </summary>
        private TreeNode FindNode(TreeNode aParentNode, string aCaption)
        {
            if (aParentNode == null)
            {
                foreach (TreeNode node in this.tvData.Nodes)
                {
                    if (string.Compare(node.Text, aCaption, true) == 0)
                    {
                        return node;
                    }
                }
            }
            else
            {
                foreach (TreeNode node2 in aParentNode.Nodes)
                {
                    if (string.Compare(node2.Text, aCaption, true) == 0)
                    {
                        return node2;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Records the selected node's type and its area/site/logger names, clears the tree and
        /// rebuilds it from disk plus the fixed configuration nodes, then reselects the equivalent
        /// node. BeginUpdate/EndUpdate keep the tree from repainting during the rebuild.
        /// </summary>
        private void DoReload()
        {
            this.tvData.BeginUpdate();
            try
            {
                FrameType type = FrameType.Home;
                string areaName = null;
                string siteName = null;
                string loggerName = null;
                TreeNode selectedNode = this.tvData.SelectedNode;
                if (selectedNode != null)
                {
                    // Reads the node's image index as its FrameType; with nothing selected the
                    // default of Home is kept.
                    type = (FrameType)selectedNode.ImageIndex;
                }
                if (selectedNode != null)
                {
                    switch (type)
                    {
                        case FrameType.Area:
                        case FrameType.Site:
                        case FrameType.Logger:
                        {
                            List<string> list = new List<string>();
                            // Collects texts upward until the node whose parent is the Data root,
                            // which itself is not collected. For logger L under site S under area
                            // A the list is {L, S, A}, giving areaName "A", siteName "S", loggerName "L".
                            do
                            {
                                list.Add(selectedNode.Text);
                                selectedNode = selectedNode.Parent;
                            }
                            while (selectedNode.Parent != null);
                            if (list.Count > 0)
                            {
                                areaName = list[list.Count - 1];
                            }
                            if (list.Count > 1)
                            {
                                siteName = list[list.Count - 2];
                            }
                            if (list.Count > 2)
                            {
                                loggerName = list[list.Count - 3];
                            }
                            break;
                        }
                    }
                }
                // Mono's TreeView raises AfterSelect for each selected node that Clear removes (the
                // framework's raises none), which would load frames for a half-cleared tree.
                this._InFindBranch = true;
                this.tvData.Nodes.Clear();
                this._InFindBranch = false;
                // Tags give the sort order among siblings: 0, 1 and 2 for the roots, and for the
                // children of Configuration and of Units.
                TreeNode homeNode = new TreeNode(BriteNo.Properties.Resources.TreeHome, 0, 0);
                homeNode.Tag = 0;
                this.tvData.Nodes.Add(homeNode);
                TreeNode dataNode = new TreeNode(BriteNo.Properties.Resources.TreeData, 1, 1);
                dataNode.Tag = 1;
                this.tvData.Nodes.Add(dataNode);
                try
                {
                    // A failure while reading the data folders is only logged, so the
                    // Configuration branch below is still built.
                    this.LoadData(dataNode.Nodes);
                }
                catch (Exception exception)
                {
                    FormBrowse.LogWrite("LoadingData", exception.Message);
                }
                TreeNode configurationNode = new TreeNode(BriteNo.Properties.Resources.Configuration, 6, 6);
                configurationNode.Tag = 2;
                this.tvData.Nodes.Add(configurationNode);
                TreeNode unitsNode = new TreeNode(BriteNo.Properties.Resources.Units, 7, 7);
                unitsNode.Tag = 0;
                configurationNode.Nodes.Add(unitsNode);
                TreeNode unitsAnalogNode = new TreeNode(BriteNo.Properties.Resources.UnitsAnalog, 14, 14);
                unitsAnalogNode.Tag = 0;
                unitsNode.Nodes.Add(unitsAnalogNode);
                TreeNode unitsPulseNode = new TreeNode(BriteNo.Properties.Resources.UnitsPulse, 15, 15);
                unitsPulseNode.Tag = 1;
                unitsNode.Nodes.Add(unitsPulseNode);
                TreeNode modemsNode = new TreeNode(BriteNo.Properties.Resources.Modems, 8, 8);
                modemsNode.Tag = 1;
                configurationNode.Nodes.Add(modemsNode);
                TreeNode autoDownloadNode = new TreeNode(BriteNo.Properties.Resources.AutoDownload, 12, 12);
                autoDownloadNode.Tag = 2;
                configurationNode.Nodes.Add(autoDownloadNode);
                // Expanding both branches makes the first-level data and configuration nodes
                // visible after every reload.
                dataNode.Expand();
                configurationNode.Expand();
                // This assignment runs with _InFindBranch false, so AfterSelect loads the frame
                // for the restored node. Types not listed here fall back to the Home node.
                switch (type)
                {
                    case FrameType.Data:
                        this.tvData.SelectedNode = dataNode;
                        break;

                    case FrameType.Area:
                        this.tvData.SelectedNode = this.selectNode(dataNode, new string[] { areaName });
                        break;

                    case FrameType.Site:
                        this.tvData.SelectedNode = this.selectNode(dataNode, new string[] { areaName, siteName });
                        break;

                    case FrameType.Logger:
                        this.tvData.SelectedNode = this.selectNode(dataNode, new string[] { areaName, siteName, loggerName });
                        break;

                    case FrameType.Configuration:
                        this.tvData.SelectedNode = configurationNode;
                        break;

                    case FrameType.Units:
                        this.tvData.SelectedNode = unitsNode;
                        break;

                    case FrameType.UnitsAnalog:
                        this.tvData.SelectedNode = unitsAnalogNode;
                        break;

                    case FrameType.UnitsPulse:
                        this.tvData.SelectedNode = unitsPulseNode;
                        break;

                    case FrameType.Modem:
                        this.tvData.SelectedNode = modemsNode;
                        break;

                    default:
                        this.tvData.SelectedNode = homeNode;
                        break;
                }
            }
            finally
            {
                this.tvData.EndUpdate();
            }
        }

        /// <summary>
        /// Walks down from nodeData one name at a time, matching case-insensitively, and returns
        /// the deepest node reached. It stops at the first null name or the first name not found.
        /// For {"A", "S", "L"} where logger L no longer exists, the result is site S; if area A is
        /// gone, the result is the Data node itself.
        /// </summary>
        private TreeNode selectNode(TreeNode nodeData, string[] filter)
        {
            TreeNode node = nodeData;
            foreach (string str in filter)
            {
                if (str == null)
                {
                    return node;
                }
                TreeNode found = null;
                foreach (TreeNode node2 in node.Nodes)
                {
                    if (string.Compare(node2.Text, str, true) == 0)
                    {
                        found = node2;
                        break;
                    }
                }
                if (found == null)
                {
                    break;
                }
                node = found;
            }
            return node;
        }

        /// <summary>
        /// Adds one area node per folder under the data path and fills its sites and loggers,
        /// reporting progress after each area. If the path does not exist, it is reset to the
        /// default path before reading.
        /// </summary>
        private void LoadData(TreeNodeCollection aParentNode)
        {
            if (!Directory.Exists(ApplicationOptions.DataPath))
            {
                FormBrowse.LogWrite("LoadingData", Color.Red, BriteNo.Properties.Resources.DataDirectoryNotExists);
                FormBrowse.LogWrite("LoadingData", BriteNo.Properties.Resources.OldDataDirectory + ": " + ApplicationOptions.DataPath);
                ApplicationOptions.DataPath = ApplicationDefs.DefaultDataPath;
                FormBrowse.LogWrite("LoadingData", BriteNo.Properties.Resources.DefaultDataDirectorySet);
            }
            FormBrowse.LogWrite("LoadingData", BriteNo.Properties.Resources.LoadingData + ": " + ApplicationOptions.DataPath);
            DirectoryInfo info = new DirectoryInfo(ApplicationOptions.DataPath);
            DirectoryInfo[] directories = info.GetDirectories();
            // An empty data folder is only logged, and no area nodes are added.
            if (directories.Length == 0)
            {
                FormBrowse.LogWrite("LoadingData", BriteNo.Properties.Resources.DataDirectoryIsEmpty);
            }
            else
            {
                int progress = 1;
                foreach (DirectoryInfo info2 in directories)
                {
                    FormBrowse.LogWrite("LoadingData", info2.FullName);
                    // The area node is added to the tree before LoadSites runs, so the Parent
                    // chains the lower levels use already lead up to it.
                    TreeNode node = aParentNode.Add(info2.Name);
                    node.ImageIndex = 2;
                    node.SelectedImageIndex = 2;
                    if (!this.LoadSites(node.Nodes, info2))
                    {
                        // An area with no site folders is drawn red.
                        node.ForeColor = Color.Red;
                    }
                    FormBrowse.ProgressChanged(progress++, directories.Length);
                }
                FormBrowse.LogWrite("LoadingData", BriteNo.Properties.Resources.DataLoaded);
            }
            // Resets progress to zero once loading is done, including when there were no folders.
            FormBrowse.ProgressChanged(0, directories.Length);
        }

        /// <summary>
        /// Adds one logger node per subfolder of a site folder. It returns true only if at least
        /// one subfolder exists.
        /// </summary>
        private bool LoadLoggers(TreeNodeCollection aParentNode, DirectoryInfo aDirectory)
        {
            bool flag = false;
            foreach (DirectoryInfo info in aDirectory.GetDirectories())
            {
                FormBrowse.LogWrite("LoadingData", info.FullName);
                TreeNode node = aParentNode.Add(info.Name);
                node.ImageIndex = 4;
                node.SelectedImageIndex = 4;
                bool flag2 = false;
                // A logger is flagged when it has no detailed data file, or when the store's
                // correspondence check on that file against area, site and logger name is not OK
                // or throws.
                string lastDetailedFileName = LoggerDataStore.GetLastDetailedFileName(info.FullName);
                if (lastDetailedFileName == null)
                {
                    flag2 = true;
                }
                else
                {
                    DataFileDetailed detailed = new DataFileDetailed(lastDetailedFileName);
                    try
                    {
                        flag2 = LoggerDataStore.CheckDirectoryCorrespondence(detailed, node.Parent.Parent.Text, node.Parent.Text, info.Name) != LoggerDirectoryConcord.OK;
                    }
                    catch
                    {
                        flag2 = true;
                    }
                }
                if (flag2)
                {
                    // The red flag spreads to the site and area, so a problem stays visible when
                    // the branch is collapsed.
                    node.ForeColor = Color.Red;
                    node.Parent.ForeColor = Color.Red;
                    node.Parent.Parent.ForeColor = Color.Red;
                }
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Adds one site node per subfolder of an area folder and fills its loggers. It returns
        /// true only if at least one subfolder exists.
        /// </summary>
        private bool LoadSites(TreeNodeCollection aParentNode, DirectoryInfo aDirectory)
        {
            bool flag = false;
            foreach (DirectoryInfo info in aDirectory.GetDirectories())
            {
                FormBrowse.LogWrite("LoadingData", info.FullName);
                TreeNode node = aParentNode.Add(info.Name);
                node.ImageIndex = 3;
                node.SelectedImageIndex = 3;
                // A site with no logger folders is drawn red along with its area.
                if (!this.LoadLoggers(node.Nodes, info))
                {
                    node.ForeColor = Color.Red;
                    node.Parent.ForeColor = Color.Red;
                }
                flag = true;
            }
            return flag;
        }

        public static void Reload()
        {
            if (_Me != null)
            {
                _Me.DoReload();
            }
        }

        /// <summary>
        /// Forgets the static instance only if it is this control, so destroying an older, replaced
        /// control does not detach the current one.
        /// </summary>
        protected override void DestroyHandle()
        {
            if (_Me == this)
            {
                _Me = null;
            }
            base.DestroyHandle();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Syncs one site under an area node with the disk. It removes the site node if its folder
        /// is gone, adds it if it is new, and then syncs either the given logger or every logger.
        /// </summary>
        private void DoUpdateBranch(TreeNode aAreaNode, string aSite, string aLogger)
        {
            TreeNode node = this.FindNode(aAreaNode, aSite);
            string loggerDirecrory = LoggerDataStore.GetLoggerDirecrory(aAreaNode.Text, aSite, null);
            if (!Directory.Exists(loggerDirecrory))
            {
                if (node != null)
                {
                    aAreaNode.Nodes.Remove(node);
                    FormBrowse.LogWrite("LoadingData", BriteNo.Properties.Resources.BranchRemoved + ": " + aAreaNode.Text + '/' + aSite);
                }
            }
            else
            {
                if (node == null)
                {
                    node = aAreaNode.Nodes.Add(aSite);
                    node.ImageIndex = 3;
                    node.SelectedImageIndex = 3;
                    FormBrowse.LogWrite("LoadingData", BriteNo.Properties.Resources.BranchAppended + ": " + aAreaNode.Text + '/' + aSite);
                }
                // Clears any earlier red flag; the logger checks below set it again where they
                // still fail.
                node.ForeColor = SystemColors.WindowText;
                if (!string.IsNullOrEmpty(aLogger))
                {
                    this.DoUpdateBranch(node, aLogger);
                }
                else
                {
                    // Iterates over a copy because the call below can remove nodes from the
                    // collection being walked. Existing nodes are visited first so that loggers
                    // whose folders were deleted get removed.
                    foreach (TreeNode node2 in new ArrayList(node.Nodes))
                    {
                        if (node2 != null)
                        {
                            this.DoUpdateBranch(node, node2.Text);
                        }
                    }
                    DirectoryInfo info = new DirectoryInfo(loggerDirecrory);
                    DirectoryInfo[] directories = info.GetDirectories();
                    // A site folder with no logger folders marks the site and its area red.
                    if (directories.Length == 0)
                    {
                        node.ForeColor = Color.Red;
                        node.Parent.ForeColor = Color.Red;
                    }
                    else
                    {
                        foreach (DirectoryInfo info2 in directories)
                        {
                            this.DoUpdateBranch(node, info2.Name);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Syncs one logger under a site node: it adds or removes the node to match the disk and
        /// reruns the same check LoadLoggers uses. A failure marks the logger, site and area red;
        /// success clears only the logger's own color.
        /// </summary>
        private void DoUpdateBranch(TreeNode aSiteNode, string aLogger)
        {
            TreeNode node = this.FindNode(aSiteNode, aLogger);
            string loggerDirecrory = LoggerDataStore.GetLoggerDirecrory(aSiteNode.Parent.Text, aSiteNode.Text, aLogger);
            if (Directory.Exists(loggerDirecrory))
            {
                if (node == null)
                {
                    node = aSiteNode.Nodes.Add(aLogger);
                    node.ImageIndex = 4;
                    node.SelectedImageIndex = 4;
                    FormBrowse.LogWrite("LoadingData", BriteNo.Properties.Resources.BranchAppended + ": " + aSiteNode.Parent.Text + '/' + aSiteNode.Text + '/' + aLogger);
                }
                bool flag = false;
                string lastDetailedFileName = LoggerDataStore.GetLastDetailedFileName(loggerDirecrory);
                if (lastDetailedFileName == null)
                {
                    flag = true;
                }
                else
                {
                    DataFileDetailed detailed = new DataFileDetailed(lastDetailedFileName);
                    try
                    {
                        flag = LoggerDataStore.CheckDirectoryCorrespondence(detailed, aSiteNode.Parent.Text, aSiteNode.Text, aLogger) != LoggerDirectoryConcord.OK;
                    }
                    catch
                    {
                        flag = true;
                    }
                }
                if (flag)
                {
                    node.ForeColor = Color.Red;
                    aSiteNode.ForeColor = Color.Red;
                    aSiteNode.Parent.ForeColor = Color.Red;
                }
                else
                {
                    node.ForeColor = SystemColors.WindowText;
                }
            }
            else if (node != null)
            {
                aSiteNode.Nodes.Remove(node);
                FormBrowse.LogWrite("LoadingData", BriteNo.Properties.Resources.BranchRemoved + ": " + aSiteNode.Parent.Text + '/' + aSiteNode.Text + '/' + aLogger);
            }
        }

        /// <summary>
        /// Entry point for refreshing part of the tree after data changes on disk. An empty site
        /// means the whole area, and an empty logger means the whole site.
        /// </summary>
        public static void UpdateBranch(string aArea, string aSite, string aLogger)
        {
            if (_Me != null)
            {
                _Me.DoUpdateBranch(aArea, aSite, aLogger);
            }
        }

        /// <summary>
        /// Finds the area under the fixed Data root. It removes the area if its folder is gone,
        /// adds it if it is new, and then syncs the given site or every site. Any exception is
        /// logged in red and does not propagate.
        /// </summary>
        private void DoUpdateBranch(string aArea, string aSite, string aLogger)
        {
            FormBrowse.LogWrite("LoadingData", BriteNo.Properties.Resources.UpdatingTree + ": " + aArea + '/' + aSite + '/' + aLogger);
            TreeNode node = this.tvData.Nodes[1];
            TreeNode node2 = this.FindNode(node, aArea);
            string loggerDirecrory = LoggerDataStore.GetLoggerDirecrory(aArea, null, null);
            this.tvData.BeginUpdate();
            try
            {
                if (!Directory.Exists(loggerDirecrory))
                {
                    if (node2 != null)
                    {
                        node.Nodes.Remove(node2);
                        FormBrowse.LogWrite("LoadingData", BriteNo.Properties.Resources.BranchRemoved + ": " + aArea);
                    }
                }
                else
                {
                    if (node2 == null)
                    {
                        node2 = node.Nodes.Add(aArea);
                        node2.ImageIndex = 2;
                        node2.SelectedImageIndex = 2;
                        FormBrowse.LogWrite("LoadingData", BriteNo.Properties.Resources.BranchAppended + ": " + aArea);
                    }
                    // The area's red flag is reset here and set again by the site and logger
                    // passes below if they still fail.
                    node2.ForeColor = SystemColors.WindowText;
                    if (!string.IsNullOrEmpty(aSite))
                    {
                        this.DoUpdateBranch(node2, aSite, aLogger);
                    }
                    else
                    {
                        // Iterates over a copy because removing a site node during the pass would
                        // change the live collection. Existing nodes go first so that vanished
                        // sites are dropped before new folders are added.
                        foreach (TreeNode node3 in new ArrayList(node2.Nodes))
                        {
                            if (node3 != null)
                            {
                                this.DoUpdateBranch(node2, node3.Text, null);
                            }
                        }
                        DirectoryInfo info = new DirectoryInfo(loggerDirecrory);
                        DirectoryInfo[] directories = info.GetDirectories();
                        if (directories.Length == 0)
                        {
                            node2.ForeColor = Color.Red;
                        }
                        else
                        {
                            foreach (DirectoryInfo info2 in directories)
                            {
                                this.DoUpdateBranch(node2, info2.Name, null);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                FormBrowse.LogWrite("LoadingData", Color.Red, exception.Message);
            }
            this.tvData.EndUpdate();
        }

        /// <summary>
        /// Designer setup: wires the tree events and loads the image list. The image positions
        /// matter because a node's image index is also read as its FrameType.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrameTree));
            this.tvData = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            resources.ApplyResources(this.tvData, "tvData");
            this.tvData.HideSelection = false;
            this.tvData.ImageList = this.imageList;
            this.tvData.Name = "tvData";
            this.tvData.AfterSelect += new TreeViewEventHandler(this.tvData_AfterSelect);
            this.tvData.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.tvData_NodeMouseDoubleClick);
            this.tvData.Enter += new EventHandler(this.tvData_Enter);
            this.tvData.KeyDown += new KeyEventHandler(this.tvData_KeyDown);
            this.tvData.MouseUp += new MouseEventHandler(this.tvData_MouseUp);
            this.imageList.ImageStream = (ImageListStreamer) resources.GetObject("imageList.ImageStream");
            this.imageList.TransparentColor = Color.Fuchsia;
            this.imageList.Images.SetKeyName(0, "dlwin40.ico");
            this.imageList.Images.SetKeyName(1, "table32.png");
            this.imageList.Images.SetKeyName(2, "web_search16.png");
            this.imageList.Images.SetKeyName(3, "office16.png");
            this.imageList.Images.SetKeyName(4, "formula16.png");
            this.imageList.Images.SetKeyName(5, "details_16.png");
            this.imageList.Images.SetKeyName(6, "account_actions_16.bmp");
            this.imageList.Images.SetKeyName(7, "dlwin40.ico");
            this.imageList.Images.SetKeyName(8, "dlwin40.ico");
            this.imageList.Images.SetKeyName(9, "dlwin40.ico");
            this.imageList.Images.SetKeyName(10, "dlwin40.ico");
            this.imageList.Images.SetKeyName(11, "dlwin40.ico");
            this.imageList.Images.SetKeyName(12, "dlwin40.ico");
            this.imageList.Images.SetKeyName(13, "dlwin40.ico");
            this.imageList.Images.SetKeyName(14, "dlwin40.ico");
            this.imageList.Images.SetKeyName(15, "dlwin40.ico");
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tvData);
            base.Name = "FrameTree";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Sets the logger selection from the node's area/site/logger path, then asks FormBrowse to
        /// show the frame for the node's type. Nodes above the area level clear the selection.
        /// </summary>
        private void LoadFrame(TreeNode aNode)
        {
            switch (((FrameType) aNode.ImageIndex))
            {
                case FrameType.Area:
                    LoggerSelection.Select(aNode.Text, null, null, null, false);
                    break;

                case FrameType.Site:
                    LoggerSelection.Select(aNode.Parent.Text, aNode.Text, null, null, false);
                    break;

                case FrameType.Logger:
                    LoggerSelection.Select(aNode.Parent.Parent.Text, aNode.Parent.Text, aNode.Text, null, false);
                    break;

                default:
                    LoggerSelection.Select(null, null, null, null, false);
                    break;
            }
            // Returns focus to the tree so keyboard navigation continues after the frame loads.
            FormBrowse.LoadFrame((FrameType) aNode.ImageIndex, aNode);
            this.tvData.Focus();
        }

        /// <summary>
        /// Moves the current instance into another parent control; this does nothing while no
        /// instance exists.
        /// </summary>
        public static System.Windows.Forms.Control ParentPanel
        {
            set
            {
                if (_Me != null)
                {
                    _Me.Parent = value;
                }
            }
        }

        /// <summary>
        /// Creates the instance only once; later calls keep the existing one.
        /// </summary>
        public static void Show()
        {
            if (_Me == null)
            {
                _Me = new FrameTree();
            }
        }

        private void tvData_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (!this._InFindBranch)
            {
                this.LoadFrame(e.Node);
            }
        }

        /// <summary>
        /// Entering the tree reloads the frame for the current selection, so the view matches the
        /// node again when focus comes back.
        /// </summary>
        private void tvData_Enter(object sender, EventArgs e)
        {
            if (this.tvData.SelectedNode != null)
            {
                this.LoadFrame(this.tvData.SelectedNode);
            }
            base.Focus();
        }

        private void tvData_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete is forwarded only while the logger list frame is active.
            if ((e.KeyCode == Keys.Delete) && (FormBrowse.ActiveFrame is FrameLoggerListMain))
            {
                FormBrowse.ActiveFrame.Delete(null);
            }
        }

        /// <summary>
        /// A right click first selects the node under the cursor, which loads its frame through
        /// AfterSelect, so the popup acts on that node. Logger nodes (4 or 5), the Data root (1),
        /// and area or site nodes (2 or 3) each get their own menu.
        /// </summary>
        private void tvData_MouseUp(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Right) != MouseButtons.None)
            {
                TreeViewHitTestInfo info = this.tvData.HitTest(e.X, e.Y);
                if (info.Node != null)
                {
                    this.tvData.SelectedNode = info.Node;
                    if ((info.Node.ImageIndex == 4) || (info.Node.ImageIndex == 5))
                    {
                        FormBrowse.ItemPopupMenuLogger.ShowPopup(this.tvData.PointToScreen(e.Location));
                    }
                    else if (info.Node.ImageIndex == 1)
                    {
                        FormBrowse.ItemPopupMenuRoot.ShowPopup(this.tvData.PointToScreen(e.Location));
                    }
                    else if ((info.Node.ImageIndex == 1) || (info.Node.ImageIndex == 2) || (info.Node.ImageIndex == 3))
                    {
                        FormBrowse.ItemPopupMenuAreaSite.ShowPopup(this.tvData.PointToScreen(e.Location));
                    }
                }
            }
        }

        public static bool HasFocus
        {
            get
            {
                return _Me.Focused;
            }
        }

        /// <summary>
        /// Double-clicking a logger node evaluates channels in the active logger list frame, if
        /// that frame is showing.
        /// </summary>
        private void tvData_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if ((e.Node.ImageIndex == 4) && (FormBrowse.ActiveFrame is FrameLoggerListMain))
            {
                ((FrameLoggerListMain) FormBrowse.ActiveFrame).EvaluateChannels(false);
            }
        }

        /// <summary>
        /// Orders two nodes by their int Tags when both have one, such as Home 0 before
        /// Configuration 2 (0 - 2 = -2). Otherwise it compares the texts without case in the
        /// current culture, which is how the untagged data folders get sorted.
        /// </summary>
        private class NodeSorter : IComparer
        {
            public int Compare(object x, object y)
            {
                TreeNode node = x as TreeNode;
                TreeNode node2 = y as TreeNode;
                if ((node.Tag is int) && (node2.Tag is int))
                {
                    return (((int) node.Tag) - ((int) node2.Tag));
                }
                return string.Compare(node.Text, node2.Text, true, CultureInfo.CurrentCulture);
            }
        }
    }
}
