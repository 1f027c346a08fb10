/*
 * Shows a modal, tabbed options dialog that reads the shared ApplicationOptions into its editors
 * on Load and writes them back only when OK passes its folder check. The data-folder combo shows
 * the recent-paths list, and on OK that list is kept in most-recent-first order with at most 30
 * entries. A changed folder triggers a reload of the browse tree after the options are committed.
 * The two modem check boxes act as one radio pair, and their state decides whether the timeout is
 * stored or replaced by zero.
 */
namespace BriteNo
{
  using System;
  using System.Windows.Forms;
  using DevExpress.XtraEditors;
  using DevExpress.XtraEditors.Controls;

  using BriteNo.EvaluationNew;
  using BriteNo.Properties;
  using System.Drawing;

  //----------------------------------------------------------------------
  public class DialogConfiguration : XtraForm
  {
    //--------------------------------------------------------------------
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    /// <summary>
    /// Its Text is the chosen data folder, and its items are the recent paths plus the current
    /// path.
    /// </summary>
    private DevExpress.XtraEditors.ComboBoxEdit cbDataFolder;
    private DevExpress.XtraEditors.SimpleButton buOK;
    private DevExpress.XtraEditors.SimpleButton buCancel;
    private FolderBrowserDialog folderBrowserDialog;
    private DevExpress.XtraTab.XtraTabControl xtraTabControl;
    private DevExpress.XtraTab.XtraTabPage tabGeneral;
    private DevExpress.XtraTab.XtraTabPage tabEvaluation;
    private DevExpress.XtraEditors.PanelControl panelControl1;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraTab.XtraTabPage xtraTabPageDebug;
    private LabelControl labelControl3;
    private CheckEdit chbShowMax1024Lines;
    private FrameStartingFolder frameStartingFolder1;
    private RadioGroup radioGroupQuickEval;
    private DevExpress.XtraTab.XtraTabPage xtraTabPageProgramming;
    private CheckEdit checkEditCommunicationLog;
    private DevExpress.XtraTab.XtraTabPage xtraTabPageModemConnection;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    /// <summary>
    /// Timeout in minutes, stored only when the hang-up choice is checked, since zero in the
    /// options means keep the connection active.
    /// </summary>
    private SpinEdit spinEditTimeout;
    /// <summary>
    /// Shares RadioGroupIndex 0 with checkEditKeepActive, so checking one unchecks the other.
    /// </summary>
    private CheckEdit checkEditHangUp;
    private CheckEdit checkEditKeepActive;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemKeepActive;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHangUp;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTimeout;
    private LabelControl labelControlMinutes;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemMinutes;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private CheckEdit checkEditLogAutoDownloadCom;

    //--------------------------------------------------------------------
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    //--------------------------------------------------------------------
    /// <summary>
    /// Download Path
    /// </summary>
    public string DataFolder
    {
      get
      {
        return cbDataFolder.Text;
      }
    }
    //--------------------------------------------------------------------
    public bool ShowMax1024Lines
    {
      get
      {
        return this.chbShowMax1024Lines.Checked;
      }
    }
    //--------------------------------------------------------------------
    public static DialogResult Execute(Form aParent)
    {
      // The form is disposed when ShowDialog returns, so callers get only the result, and accepted
      // values must be read from ApplicationOptions.
      using (DialogConfiguration form = new DialogConfiguration())
      {
        return form.ShowDialog(aParent);
      }
    }

    //--------------------------------------------------------------------
    public DialogConfiguration()
    {
      InitializeComponent();
    }

    //--------------------------------------------------------------------
    #region Events
    //--------------------------------------------------------------------
    private void DialogConfiguration_Load(object sender, System.EventArgs e)
    {
      // Always opens on the General tab, whatever tab was selected in the designer.
      xtraTabControl.SelectedTabPage = this.tabGeneral;

      foreach (string item in ApplicationOptions.RecentDataPaths)
      {
        this.cbDataFolder.Properties.Items.Add(item);
      }

      string currentPath = ApplicationOptions.DataPath;

      // Exact-match lookup: a current path missing from the recent list is put first, so the combo
      // always offers it.
      if (this.cbDataFolder.Properties.Items.IndexOf(currentPath) < 0)
      {
        this.cbDataFolder.Properties.Items.Insert(0, currentPath);
      }
      this.cbDataFolder.Text = currentPath;

      this.chbShowMax1024Lines.Checked = ApplicationOptions.Additional.ShowMax1024Lines;

      // fill quick evaluation radio group
      #region QuickEvaluation
      string[] liEvalNames = EvaluationContainer.GetBasicEvaluationTypeNames();

      // Each item's value is its array position, which lets SelectedIndex and TypeIndex map
      // one-to-one in both directions.
      for (int i = 0; i < liEvalNames.Length; i++)
      {
        RadioGroupItem rgitem = new RadioGroupItem(i, liEvalNames[i]);
        radioGroupQuickEval.Properties.Items.Add(rgitem);
      }

      radioGroupQuickEval.SelectedIndex = ApplicationOptions.QuickEvaluation.TypeIndex;

      this.checkEditCommunicationLog.Checked = ApplicationOptions.LogCommunication;
      this.checkEditLogAutoDownloadCom.Checked = ApplicationOptions.LogCommunicationAutoDwnld;

      // Zero means keep active. Checking checkEditKeepActive fires checkEditModem_CheckedChanged,
      // which disables the timeout editor. On the other branch it stays enabled.
      if (ApplicationOptions.ModemConnectionTimeout == 0)
      {
        this.checkEditKeepActive.Checked = true;
      }
      else
      {
        this.checkEditHangUp.Checked = true;
        this.spinEditTimeout.Value = ApplicationOptions.ModemConnectionTimeout;
      }

      #endregion QuickEvaluation



    }

    //--------------------------------------------------------------------
    private void buOK_Click(object sender, System.EventArgs e)
    {
      // Directory.Exists is false for an empty string, so a blank entry also shows the error and
      // keeps the dialog open. buOK has no DialogResult of its own.
      string path = cbDataFolder.Text.Trim();

      if (!System.IO.Directory.Exists(path))
      {
        XtraMessageBox.Show(
          this,
          Resources.FolderNotExists,
          Resources.Error,
          MessageBoxButtons.OK,
          MessageBoxIcon.Error);

        cbDataFolder.Focus();
        // Returning before BeginUpdate means no options are touched and no update bracket is left
        // open.
        return;
      }
      ApplicationOptions.BeginUpdate();

      // remember folder
      bool newPathRemembered = (string.Compare(path, ApplicationOptions.DataPath, true) != 0);
      if (newPathRemembered)
      {
        // Removing an existing copy first keeps the list free of duplicates when the path moves to
        // the front.
        if (ApplicationOptions.RecentDataPaths.IndexOf(path) != -1)
        {
          ApplicationOptions.RecentDataPaths.Remove(path);
        }

        // Trims to 29 entries so the insert below gives at most 30. For example, a count of 31
        // removes index 29 twice, leaving the first 29 in order.
        while (ApplicationOptions.RecentDataPaths.Count >= 30)
        {
          ApplicationOptions.RecentDataPaths.RemoveAt(29);
        }
        ApplicationOptions.RecentDataPaths.Insert(0, path);
      }
      ApplicationOptions.DataPath = path;

      // quick eval
      ApplicationOptions.QuickEvaluation.TypeIndex = this.radioGroupQuickEval.SelectedIndex;

      ApplicationOptions.LogCommunication = this.checkEditCommunicationLog.Checked;
      ApplicationOptions.LogCommunicationAutoDwnld = this.checkEditLogAutoDownloadCom.Checked;

      ApplicationOptions.Additional.ShowMax1024Lines = this.chbShowMax1024Lines.Checked;
      // The radio pairing guarantees exactly one of the two modem boxes is checked here once Load
      // has set one.
      if (checkEditKeepActive.Checked)
      {
        ApplicationOptions.ModemConnectionTimeout = 0;
      }
      else
      {
        ApplicationOptions.ModemConnectionTimeout = this.spinEditTimeout.Value;
      }

      // Every option write sits between BeginUpdate and this call.
      ApplicationOptions.EndUpdate();
      
      if (newPathRemembered)
      {
        // Runs after EndUpdate, so the tree reloads against the already committed DataPath.
        FormBrowse.ReloadTree();
      }
      // Setting DialogResult closes the modal dialog with OK. Cancel closes through buCancel's own
      // DialogResult without writing anything.
      DialogResult = DialogResult.OK;
    }

    //--------------------------------------------------------------------
    private void cbDataFolder_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
      // The combo has two buttons, and only the ellipsis button opens the folder browser.
      if (e.Button.Kind == ButtonPredefines.Ellipsis)
      {
        string path = cbDataFolder.Text.Trim();

        // An empty box leaves the browser's previous SelectedPath in place.
        if (path != "")
        {
          folderBrowserDialog.SelectedPath = path;
        }

        if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
        {
          // A cancelled browser leaves the typed text unchanged.
          cbDataFolder.Text = folderBrowserDialog.SelectedPath;
        }
      }
    }
    //--------------------------------------------------------------------
    private void checkEditModem_CheckedChanged(object sender, EventArgs e)
    {
      // Wired only to checkEditKeepActive, yet it still runs on every switch, because the radio
      // pairing flips that box whenever the other one changes.
      this.spinEditTimeout.Enabled    = this.checkEditHangUp.Checked;
      this.labelControlMinutes.Enabled = this.checkEditHangUp.Checked;
    }
    //--------------------------------------------------------------------
    #endregion Events
    //--------------------------------------------------------------------

    //--------------------------------------------------------------------
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogConfiguration));
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.cbDataFolder = new DevExpress.XtraEditors.ComboBoxEdit();
      this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
      this.buCancel = new DevExpress.XtraEditors.SimpleButton();
      this.buOK = new DevExpress.XtraEditors.SimpleButton();
      this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
      this.tabGeneral = new DevExpress.XtraTab.XtraTabPage();
      this.frameStartingFolder1 = new BriteNo.FrameStartingFolder();
      this.tabEvaluation = new DevExpress.XtraTab.XtraTabPage();
      this.radioGroupQuickEval = new DevExpress.XtraEditors.RadioGroup();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.xtraTabPageProgramming = new DevExpress.XtraTab.XtraTabPage();
      this.checkEditLogAutoDownloadCom = new DevExpress.XtraEditors.CheckEdit();
      this.checkEditCommunicationLog = new DevExpress.XtraEditors.CheckEdit();
      this.xtraTabPageModemConnection = new DevExpress.XtraTab.XtraTabPage();
      this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
      this.labelControlMinutes = new DevExpress.XtraEditors.LabelControl();
      this.spinEditTimeout = new DevExpress.XtraEditors.SpinEdit();
      this.checkEditHangUp = new DevExpress.XtraEditors.CheckEdit();
      this.checkEditKeepActive = new DevExpress.XtraEditors.CheckEdit();
      this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItemKeepActive = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemHangUp = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemTimeout = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemMinutes = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.xtraTabPageDebug = new DevExpress.XtraTab.XtraTabPage();
      this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
      this.chbShowMax1024Lines = new DevExpress.XtraEditors.CheckEdit();
      this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
      ((System.ComponentModel.ISupportInitialize)(this.cbDataFolder.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
      this.xtraTabControl.SuspendLayout();
      this.tabGeneral.SuspendLayout();
      this.tabEvaluation.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.radioGroupQuickEval.Properties)).BeginInit();
      this.xtraTabPageProgramming.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditLogAutoDownloadCom.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditCommunicationLog.Properties)).BeginInit();
      this.xtraTabPageModemConnection.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
      this.layoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditTimeout.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditHangUp.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditKeepActive.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemKeepActive)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHangUp)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTimeout)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMinutes)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
      this.xtraTabPageDebug.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chbShowMax1024Lines.Properties)).BeginInit();

      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      this.panelControl1.SuspendLayout();
      this.SuspendLayout();
      // 
      // labelControl1
      // 
      resources.ApplyResources(this.labelControl1, "labelControl1");
      this.labelControl1.Name = "labelControl1";
      // 
      // cbDataFolder
      // 
      resources.ApplyResources(this.cbDataFolder, "cbDataFolder");
      this.cbDataFolder.Name = "cbDataFolder";
      this.cbDataFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("cbDataFolder.Properties.Buttons")),
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.cbDataFolder.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cbDataFolder_Properties_ButtonClick);
      // 
      // buCancel
      // 
      resources.ApplyResources(this.buCancel, "buCancel");
      this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buCancel.Name = "buCancel";
      // 
      // buOK
      // 
      resources.ApplyResources(this.buOK, "buOK");
      this.buOK.Name = "buOK";
      this.buOK.Click += new System.EventHandler(this.buOK_Click);
      // 
      // xtraTabControl
      // 
      resources.ApplyResources(this.xtraTabControl, "xtraTabControl");
      this.xtraTabControl.Name = "xtraTabControl";
      this.xtraTabControl.SelectedTabPage = this.tabGeneral;
      this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabGeneral,
            this.tabEvaluation,
            this.xtraTabPageProgramming,
            this.xtraTabPageModemConnection,
            this.xtraTabPageDebug});
      // 
      // tabGeneral
      // 
      this.tabGeneral.Controls.Add(this.frameStartingFolder1);
      this.tabGeneral.Controls.Add(this.labelControl1);
      this.tabGeneral.Controls.Add(this.cbDataFolder);
      resources.ApplyResources(this.tabGeneral, "tabGeneral");
      this.tabGeneral.Name = "tabGeneral";
      // 
      // frameStartingFolder1
      // 
      resources.ApplyResources(this.frameStartingFolder1, "frameStartingFolder1");
      this.frameStartingFolder1.Name = "frameStartingFolder1";
      // 
      // tabEvaluation
      // 
      this.tabEvaluation.Controls.Add(this.radioGroupQuickEval);
      this.tabEvaluation.Controls.Add(this.labelControl2);
      resources.ApplyResources(this.tabEvaluation, "tabEvaluation");
      this.tabEvaluation.Name = "tabEvaluation";
      // 
      // radioGroupQuickEval
      // 
      resources.ApplyResources(this.radioGroupQuickEval, "radioGroupQuickEval");
      this.radioGroupQuickEval.Name = "radioGroupQuickEval";
      // 
      // labelControl2
      // 
      resources.ApplyResources(this.labelControl2, "labelControl2");
      this.labelControl2.Name = "labelControl2";
      // 
      // xtraTabPageProgramming
      // 
      this.xtraTabPageProgramming.Controls.Add(this.checkEditLogAutoDownloadCom);
      this.xtraTabPageProgramming.Controls.Add(this.checkEditCommunicationLog);
      this.xtraTabPageProgramming.Name = "xtraTabPageProgramming";
      resources.ApplyResources(this.xtraTabPageProgramming, "xtraTabPageProgramming");

      // 
      // checkEditLogAutoDownloadCom
      // 
      resources.ApplyResources(this.checkEditLogAutoDownloadCom, "checkEditLogAutoDownloadCom");
      this.checkEditLogAutoDownloadCom.Name = "checkEditLogAutoDownloadCom";
      this.checkEditLogAutoDownloadCom.Properties.Caption = resources.GetString("checkEditLogAutoDownloadCom.Properties.Caption");
      // 
      // checkEditCommunicationLog
      // 
      resources.ApplyResources(this.checkEditCommunicationLog, "checkEditCommunicationLog");
      this.checkEditCommunicationLog.Name = "checkEditCommunicationLog";
      this.checkEditCommunicationLog.Properties.Caption = resources.GetString("checkEditCommunicationLog.Properties.Caption");
      // 
      // xtraTabPageModemConnection
      // 
      this.xtraTabPageModemConnection.Controls.Add(this.layoutControl1);
      this.xtraTabPageModemConnection.Name = "xtraTabPageModemConnection";
      resources.ApplyResources(this.xtraTabPageModemConnection, "xtraTabPageModemConnection");
      // 
      // layoutControl1
      // 
      this.layoutControl1.Controls.Add(this.labelControlMinutes);
      this.layoutControl1.Controls.Add(this.spinEditTimeout);
      this.layoutControl1.Controls.Add(this.checkEditHangUp);
      this.layoutControl1.Controls.Add(this.checkEditKeepActive);
      resources.ApplyResources(this.layoutControl1, "layoutControl1");
      this.layoutControl1.Name = "layoutControl1";
      this.layoutControl1.Root = this.layoutControlGroup1;
      // 
      // labelControlMinutes
      // 
      resources.ApplyResources(this.labelControlMinutes, "labelControlMinutes");
      this.labelControlMinutes.Name = "labelControlMinutes";
      this.labelControlMinutes.StyleController = this.layoutControl1;
      // 
      // spinEditTimeout
      // 
      resources.ApplyResources(this.spinEditTimeout, "spinEditTimeout");
      this.spinEditTimeout.Name = "spinEditTimeout";
      this.spinEditTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spinEditTimeout.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
      this.spinEditTimeout.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.spinEditTimeout.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            65536});
      this.spinEditTimeout.StyleController = this.layoutControl1;
      // 
      // checkEditHangUp
      // 
      resources.ApplyResources(this.checkEditHangUp, "checkEditHangUp");
      this.checkEditHangUp.Name = "checkEditHangUp";
      this.checkEditHangUp.Properties.Caption = resources.GetString("checkEditHangUp.Properties.Caption");
      this.checkEditHangUp.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
      this.checkEditHangUp.Properties.RadioGroupIndex = 0;
      this.checkEditHangUp.StyleController = this.layoutControl1;
      this.checkEditHangUp.TabStop = false;
      // 
      // checkEditKeepActive
      // 
      resources.ApplyResources(this.checkEditKeepActive, "checkEditKeepActive");
      this.checkEditKeepActive.Name = "checkEditKeepActive";
      this.checkEditKeepActive.Properties.Caption = resources.GetString("checkEditKeepActive.Properties.Caption");
      this.checkEditKeepActive.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
      this.checkEditKeepActive.Properties.RadioGroupIndex = 0;
      this.checkEditKeepActive.StyleController = this.layoutControl1;
      this.checkEditKeepActive.TabStop = false;
      this.checkEditKeepActive.CheckedChanged += new System.EventHandler(this.checkEditModem_CheckedChanged);
      // 
      // layoutControlGroup1
      // 
      resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
      this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup1.GroupBordersVisible = false;
      this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemKeepActive,
            this.layoutControlItemHangUp,
            this.layoutControlItemTimeout,
            this.layoutControlItemMinutes,
            this.emptySpaceItem1});
      this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup1.Name = "layoutControlGroup1";
      this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 10, 5);
      this.layoutControlGroup1.Size = new System.Drawing.Size(455, 240);
      this.layoutControlGroup1.TextVisible = false;
      // 
      // layoutControlItemKeepActive
      // 
      this.layoutControlItemKeepActive.Control = this.checkEditKeepActive;
      resources.ApplyResources(this.layoutControlItemKeepActive, "layoutControlItemKeepActive");
      this.layoutControlItemKeepActive.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItemKeepActive.Name = "layoutControlItemKeepActive";
      this.layoutControlItemKeepActive.Size = new System.Drawing.Size(445, 23);
      this.layoutControlItemKeepActive.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemKeepActive.TextToControlDistance = 0;
      this.layoutControlItemKeepActive.TextVisible = false;
      // 
      // layoutControlItemHangUp
      // 
      this.layoutControlItemHangUp.Control = this.checkEditHangUp;
      resources.ApplyResources(this.layoutControlItemHangUp, "layoutControlItemHangUp");
      this.layoutControlItemHangUp.Location = new System.Drawing.Point(0, 23);
      this.layoutControlItemHangUp.Name = "layoutControlItemHangUp";
      this.layoutControlItemHangUp.Size = new System.Drawing.Size(445, 23);
      this.layoutControlItemHangUp.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemHangUp.TextToControlDistance = 0;
      this.layoutControlItemHangUp.TextVisible = false;
      // 
      // layoutControlItemTimeout
      // 
      this.layoutControlItemTimeout.Control = this.spinEditTimeout;
      resources.ApplyResources(this.layoutControlItemTimeout, "layoutControlItemTimeout");
      this.layoutControlItemTimeout.FillControlToClientArea = false;
      this.layoutControlItemTimeout.Location = new System.Drawing.Point(0, 46);
      this.layoutControlItemTimeout.MaxSize = new System.Drawing.Size(84, 24);
      this.layoutControlItemTimeout.MinSize = new System.Drawing.Size(84, 24);
      this.layoutControlItemTimeout.Name = "layoutControlItemTimeout";
      this.layoutControlItemTimeout.Size = new System.Drawing.Size(84, 24);
      this.layoutControlItemTimeout.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItemTimeout.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 0);
      this.layoutControlItemTimeout.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
      this.layoutControlItemTimeout.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemTimeout.TextToControlDistance = 0;
      this.layoutControlItemTimeout.TextVisible = false;
      // 
      // layoutControlItemMinutes
      // 
      this.layoutControlItemMinutes.Control = this.labelControlMinutes;
      this.layoutControlItemMinutes.ControlAlignment = System.Drawing.ContentAlignment.BottomLeft;
      resources.ApplyResources(this.layoutControlItemMinutes, "layoutControlItemMinutes");
      this.layoutControlItemMinutes.Location = new System.Drawing.Point(84, 46);
      this.layoutControlItemMinutes.MinSize = new System.Drawing.Size(16, 17);
      this.layoutControlItemMinutes.Name = "layoutControlItemMinutes";
      this.layoutControlItemMinutes.Size = new System.Drawing.Size(361, 24);
      this.layoutControlItemMinutes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItemMinutes.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 0);
      this.layoutControlItemMinutes.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemMinutes.TextToControlDistance = 0;
      this.layoutControlItemMinutes.TextVisible = false;
      // 
      // emptySpaceItem1
      // 
      this.emptySpaceItem1.AllowHotTrack = false;
      resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
      this.emptySpaceItem1.Location = new System.Drawing.Point(0, 70);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new System.Drawing.Size(445, 155);
      this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
      // 
      // xtraTabPageDebug
      // 
      this.xtraTabPageDebug.Controls.Add(this.labelControl3);
      this.xtraTabPageDebug.Controls.Add(this.chbShowMax1024Lines);
      this.xtraTabPageDebug.Name = "xtraTabPageDebug";
      resources.ApplyResources(this.xtraTabPageDebug, "xtraTabPageDebug");
      // 
      // labelControl3
      // 
      resources.ApplyResources(this.labelControl3, "labelControl3");
      this.labelControl3.Name = "labelControl3";
      // 
      // chbShowMax1024Lines
      // 
      resources.ApplyResources(this.chbShowMax1024Lines, "chbShowMax1024Lines");
      this.chbShowMax1024Lines.Name = "chbShowMax1024Lines";
      this.chbShowMax1024Lines.Properties.AutoWidth = true;
      this.chbShowMax1024Lines.Properties.Caption = resources.GetString("chbShowMax1024Lines.Properties.Caption");
      // 
      // panelControl1
      // 
      this.panelControl1.Controls.Add(this.buOK);
      this.panelControl1.Controls.Add(this.buCancel);
      resources.ApplyResources(this.panelControl1, "panelControl1");
      this.panelControl1.Name = "panelControl1";
      // 
      // DialogConfiguration
      // 
      this.AcceptButton = this.buOK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buCancel;
      this.Controls.Add(this.xtraTabControl);
      this.Controls.Add(this.panelControl1);
      this.Name = "DialogConfiguration";
      this.ShowInTaskbar = false;
      this.Load += new System.EventHandler(this.DialogConfiguration_Load);
      ((System.ComponentModel.ISupportInitialize)(this.cbDataFolder.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
      this.xtraTabControl.ResumeLayout(false);
      this.tabGeneral.ResumeLayout(false);
      this.tabGeneral.PerformLayout();
      this.tabEvaluation.ResumeLayout(false);
      this.tabEvaluation.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.radioGroupQuickEval.Properties)).EndInit();
      this.xtraTabPageProgramming.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.checkEditLogAutoDownloadCom.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditCommunicationLog.Properties)).EndInit();
      this.xtraTabPageModemConnection.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
      this.layoutControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.spinEditTimeout.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditHangUp.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditKeepActive.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemKeepActive)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemHangUp)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTimeout)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemMinutes)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
      this.xtraTabPageDebug.ResumeLayout(false);
      this.xtraTabPageDebug.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chbShowMax1024Lines.Properties)).EndInit();

      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
      this.panelControl1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
	} // class DialogConfiguration
} // namespace BriteNo
