/*
 * Runs application startup behind a window that shows a coloured log. On load it applies the saved
 * skin and UI language and removes digit grouping from the thread's number formats. A one-shot
 * timer then runs initialization with the license check, data loading and opening the browse
 * window, each step only if the previous one returned true. On success the window hides; if an
 * exception escapes, the log gets its details and a close button appears. SwitchLanguage closes
 * the other windows, saves the new language and re-arms the same timer, so the startup sequence
 * runs again while the static restart flag is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using SelmeVia;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using System.Globalization;

namespace BriteNo
{
  public class FormMain : System.Windows.Forms.Form
  {
    public static FormMain MainForm;
    public static FormBrowse BrowseForm;
    /// <summary>
    /// True only while SwitchLanguage is tearing down and reconfiguring. Application_TestTerminate
    /// reads it to avoid exiting the process during that time.
    /// </summary>
    private static bool _Restarting;

    private System.ComponentModel.IContainer components;
    private FrameLogo frameLogo1;
    private DevExpress.XtraEditors.PanelControl panelControlButtons;
    private System.Windows.Forms.Timer timerStart;
    private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
    private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
    private FrameLog frameLog;

    public static bool Restarting { get { return _Restarting; } }

    public FormMain()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }

    void FormMain_Load(object sender, EventArgs e)
    {
      frameLog.Dock = DockStyle.Fill;

      // Starting the timer instead of calling the sequence here lets Load return and the message
      // loop run first. The tick fires after the 500 ms interval.
      timerStart.Enabled = true;

      MainFormSettings settings = UserSettings.LoadMainForm();

      //Now set the actual skin
      this.defaultLookAndFeel1.LookAndFeel.SkinName = settings.SkinName;
      // settings.Language is a culture identifier, since SwitchLanguage stores an LCID into it.
      // The same culture goes to the translator, the thread's UI culture and the resource manager,
      // so all three resolve strings alike.
      Sisulizer.WindowsForms.Translator.SetUILanguage(CultureInfo.GetCultureInfo(settings.Language));
      System.Threading.Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(settings.Language);
      SelmeVia.ResourceManagerEx.Culture = CultureInfo.GetCultureInfo(settings.Language);

      // Only the grouping separators are cleared and the decimal separators stay. For example, in
      // en-US the value 1234567.5 formatted with "N" becomes 1234567.50 instead of 1,234,567.50.
      // Only the current thread gets this culture.
      CultureInfo ci = CultureInfo.CreateSpecificCulture(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
      ci.NumberFormat.CurrencyGroupSeparator = "";
      ci.NumberFormat.PercentGroupSeparator = "";
      ci.NumberFormat.NumberGroupSeparator = "";

      System.Threading.Thread.CurrentThread.CurrentCulture = ci;
    }

    //Application initialization
    private void timerStart_Tick(object sender, System.EventArgs e)
    {
      // Disabled first so the sequence runs once per enable; SwitchLanguage enables it again to
      // repeat startup.
      timerStart.Enabled = false;

      if (!this.Visible)
        this.Show();

      try
      {
        Cursor.Current = Cursors.AppStarting;

        frameLogo1.Refresh();

        //do application initialization
        bool result = Application_DoInitialization();

        //do data operation
        if (result)
          result = Application_DoDataOperations();

        //show FormBrowse
        if (result)
          result = Application_DoShowViewForm();

        // The window hides only after the browse window is open. On a false result it stays
        // visible with its log.
        if (result)
          Hide();

        Cursor.Current = Cursors.Default;
      }
      catch (Exception exc)
      {
        // The inner exception is written in full, with its own stack, between the outer message
        // and the outer stack trace.
        LogWrite(exc.Message, Color.Red);
        if (exc.InnerException != null)
        {
          LogWrite("", Color.Black);
          LogWrite(exc.InnerException.ToString(), Color.Red);
        }
        LogWrite(exc.StackTrace, Color.Black);

        panelControlButtons.Visible = true;
        Cursor.Current = Cursors.Default;
      }

    }

    //application initialization
    private bool Application_DoInitialization()
    {
      this.LogWrite(Properties.Resources.Initialization, Color.Black);

      // Failures in the version display, option loading or chart license setup are only logged.
      // The license check below still runs, so these never stop startup by themselves.
      try
      {
        this.LogWrite(Properties.Resources.Version + ": " + ApplicationInfo.Version.ToString(), Color.Black);

        //Check framework version and display warning
        if (!_frameworkChecked)
        {
          // The static flag limits the framework warning to once per process, although a language
          // switch reruns this method.
          _frameworkChecked = true;
          switch (FrameworkDetect.FrameworkVersion)
          {
            case FrameworkVersion.DotNet35Sp1:
            case FrameworkVersion.DotNet4Full:
              break;
            case FrameworkVersion.DotNet35:
              XtraMessageBox.Show(Properties.Resources.Framework35Warning + Environment.NewLine + Environment.NewLine + Properties.Resources.FrameworkCommonWarning, Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Error);
              break;
            case FrameworkVersion.DotNet4Client:
              XtraMessageBox.Show(Properties.Resources.Framework4Warning + Environment.NewLine + Environment.NewLine + Properties.Resources.FrameworkCommonWarning, Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Error);
              break;
            default:
              XtraMessageBox.Show(Properties.Resources.FrameworkUnknownWarning + Environment.NewLine + Environment.NewLine + Properties.Resources.FrameworkCommonWarning, Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Error);
              break;
          }
        }

        //init all options
        ApplicationOptions.Load();

        Nevron.NLicense license = new Nevron.NLicense("NEVRON-LICENSE-KEY-PLACEHOLDER");
        Nevron.NLicenseManager.Instance.SetLicense(license);
        Nevron.NLicenseManager.Instance.LockLicense = true;
      }
      catch (Exception e)
      {
        LogWrite(e.Message, Color.Red);
      }

      //License check
      LicenseCheck();

      // Only Trial and Registered continue; TrialExpired and any other mode end the startup
      // sequence here.
      switch (LicenseInfo.CurrentLicenseMode)
      {
        case LicenseMode.Trial:
        case LicenseMode.Registered:
          return true;
        default:
        case LicenseMode.TrialExpired:
          return false;
      }
    }

    //data operation
    private bool Application_DoDataOperations()
    {
      LogWrite(Properties.Resources.DataInitialization, Color.Black);

      // A failed load is logged and shown to the user, but the method still returns true and
      // startup goes on.
      try
      {
        //load stored loggers
        StoredLoggers.Load();
      }
      catch (Exception e)
      {
        string message = Properties.Resources.AutoDownloadConfigurationLoadFailed + ": " + e.Message;
        this.LogWrite(message, Color.Red);
        message += "\r\n\n" + Properties.Resources.AutoDownloadConfigurationWillBeLost;

        XtraMessageBox.Show(this, message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      return true;
    }

    //show view form
    private bool Application_DoShowViewForm()
    {
      LogWrite(Properties.Resources.CreatingMainWindow, Color.Black);

      // Kept in the static BrowseForm so other code can reach the window.
      BrowseForm = new FormBrowse();
      BrowseForm.Show();

      return true;
    }

    //terminate
    public void Application_TestTerminate()
    {
      //if SelmeVia.Application is still being initialized, we must just call Application.Exit()
      if (!_Restarting)
        Application.Exit();
    }

    public void LicenseCheck()
    {
      LicenseInfo.Load();

      // Trial users see the registration dialog without an error box; any other unregistered mode
      // shows its status message first.
      if (LicenseInfo.CurrentLicenseMode != LicenseMode.Registered)
      {
        if (LicenseInfo.CurrentLicenseMode != LicenseMode.Trial)
          UIUtils.ErrorBox(LicenseInfo.LicenseModeStatusMessage(LicenseInfo.CurrentLicenseState));

        //show console and registration information
        DialogAbout.Execute(this, true);
      }
      // The mode is read again after the dialog, and this window is closed unless it is Trial or
      // Registered.
      if ((LicenseInfo.CurrentLicenseMode != LicenseMode.Trial) && (LicenseInfo.CurrentLicenseMode != LicenseMode.Registered))
        Close();
    }


    //--------------------------
    //public static functions
    //--------------------------
    public static bool CloseWindows()
    {
      // Copied first because closing a form removes it from Application.OpenForms, which would
      // break the enumeration.
      List<Form> formList = new List<Form>();

      foreach (Form form in Application.OpenForms)
        formList.Add(form);

      // The main and browse windows are skipped. A form still undisposed after Close makes the
      // method return false at once; forms closed before it stay closed and later ones are left
      // open.
      foreach (Form form in formList)
        if ((!(form is FormMain)) && (!(form is FormBrowse)))
          {
          form.Close();
          if (!form.IsDisposed)
            return false;
          }

      return true;
    }

    public void SwitchLanguage()
    {
      using (Sisulizer.WindowsForms.SelectLanguage dlg = new Sisulizer.WindowsForms.SelectLanguage("en"))
      {
        if (dlg.ShowDialog() == DialogResult.OK)
        {
          // Cleared in finally, so the flag is also reset when CloseWindows fails and the method
          // returns early.
          _Restarting = true;
          try
          {
            SelmeVia.FormProgressDoubleBarLog.Finalize(true);
            if (!CloseWindows())
              return;
            // The browse window is recreated when the re-armed timer runs
            // Application_DoShowViewForm.
            FormBrowse._Me.Close();

            Sisulizer.WindowsForms.Translator.SetUILanguage(dlg.Language);
            System.Threading.Thread.CurrentThread.CurrentUICulture = dlg.Language;
            SelmeVia.ResourceManagerEx.Culture = dlg.Language;

            MainFormSettings ms = UserSettings.LoadMainForm();
            // Stored as an LCID, which FormMain_Load reads back on the next start.
            ms.Language = dlg.Language.LCID;
            UserSettings.SaveMainForm(ms);

            timerStart.Enabled = true;
          }
          finally
          {
            _Restarting = false;
          }
        }

      }
    }

    private void simpleButtonClose_Click(object sender, System.EventArgs e)
    {
      Application.Exit();
    }

    private void LogWrite(string aMessage, Color aColor)
    {
      // Each line goes both to the on-screen log and to the log file under the "ApplInit"
      // category.
      frameLog.LogWriteColorLine(aMessage, aColor);
      Program.LogFile.Write("ApplInit", aColor, aMessage);
    }

    public static void LogWrite(string aMessage)
    {
      // The on-screen log is written only when this form is the active one. The file always gets
      // the line, marked black.
      Form AF = Form.ActiveForm;

      if (AF is FormMain)
        (AF as FormMain).frameLog.LogWriteLine(aMessage);

      Program.LogFile.Write("ApplInit", Color.Black, aMessage);
    }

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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
      this.panelControlButtons = new DevExpress.XtraEditors.PanelControl();
      this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
      this.timerStart = new System.Windows.Forms.Timer(this.components);
      this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
      this.frameLog = new BriteNo.FrameLog();
      this.frameLogo1 = new BriteNo.FrameLogo();
      ((System.ComponentModel.ISupportInitialize)(this.panelControlButtons)).BeginInit();
      this.panelControlButtons.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelControlButtons
      // 
      this.panelControlButtons.Controls.Add(this.simpleButtonClose);
      resources.ApplyResources(this.panelControlButtons, "panelControlButtons");
      this.panelControlButtons.Name = "panelControlButtons";
      // 
      // simpleButtonClose
      // 
      resources.ApplyResources(this.simpleButtonClose, "simpleButtonClose");
      this.simpleButtonClose.Name = "simpleButtonClose";
      this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
      // 
      // timerStart
      // 
      this.timerStart.Interval = 500;
      this.timerStart.Tick += new System.EventHandler(this.timerStart_Tick);
      // 
      // defaultLookAndFeel1
      // 
      this.defaultLookAndFeel1.LookAndFeel.SkinName = "Office 2007 Silver";
      // 
      // frameLog
      // 
      resources.ApplyResources(this.frameLog, "frameLog");
      this.frameLog.Name = "frameLog";
      // 
      // frameLogo1
      // 
      this.frameLogo1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
      resources.ApplyResources(this.frameLogo1, "frameLogo1");
      this.frameLogo1.MinimumSize = new System.Drawing.Size(0, 66);
      this.frameLogo1.Name = "frameLogo1";
      // 
      // FormMain
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.frameLog);
      this.Controls.Add(this.panelControlButtons);
      this.Controls.Add(this.frameLogo1);
      this.Name = "FormMain";
      this.Load += new System.EventHandler(this.FormMain_Load);
      ((System.ComponentModel.ISupportInitialize)(this.panelControlButtons)).EndInit();
      this.panelControlButtons.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    private static bool _frameworkChecked = false;
  }
}
