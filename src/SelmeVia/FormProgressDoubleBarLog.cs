  /*
   * Shows a single shared progress window with a caption, a label, two optional progress bars and
   * a read-only rich-text log, all driven through static members that create the form on first
   * use. Each progress or log update repaints the control and then pumps pending window messages,
   * so a caller busy on the UI thread still gets repaints and Cancel clicks. Lines from other
   * threads are queued under a lock and flushed on the UI thread by the idle handler, the timer or
   * the next synchronous write. Closing the form clears the shared instance, so the next static
   * access builds a fresh window.
   */
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using DevExpress.XtraEditors;
  using DevExpress.XtraRichEdit;

  namespace SelmeVia
  {
    public class FormProgressDoubleBarLog : XtraForm
    {
      /// <summary>
      /// Shared form behind every static member; set to null in OnClosed so a closed form is never
      /// reused.
      /// </summary>
      private static FormProgressDoubleBarLog _Instance = null;
      /// <summary>
      /// Lines queued by LogWriteAsync, possibly from worker threads; every access locks on this
      /// list.
      /// </summary>
      private List<string> _AsyncLines = new List<string>();
      private bool _Canceled = false;
      /// <summary>
      /// Makes HandleEvents raise _CancelPressed at most once per Cancel click; the click handler
      /// resets it.
      /// </summary>
      private bool _CancelPressedInvoked = false;
      private Panel panelPleaseWait;
      private Panel panelProgressBar1;
      private Panel panelProgressBar2;
      private Panel panel4;
      private Panel panel5;
      private IContainer components;
      private RichEditControl richEditLog;
      private SimpleButton simpleButtonCancel;
      private LabelControl labelPleaseWait;
      private ProgressBarControl progressBar1;
      private ProgressBarControl progressBar2;
      private SimpleButton simpleButtonClose;
      private Timer timer;

      public FormProgressDoubleBarLog()
      {
        InitializeComponent();

        if (Application.OpenForms.Count > 0)
        {
          Icon = Application.OpenForms[0].Icon;
        }

        // The Close button takes the Cancel button's position, so Finalize(false) can swap one for
        // the other in place.
        simpleButtonClose.Left = simpleButtonCancel.Left;

        // Flushes queued background lines whenever the message loop goes idle; removed again in
        // OnClosing.
        Application.Idle += Application_Idle;
      }

      protected override void OnResize(EventArgs e)
      {
        base.OnResize(e);

        Graphics g = CreateGraphics();

        // Scales the pixel width by 450 over the horizontal DPI; for example 600 pixels at 96 DPI
        // gives 2812.5.
        var clientWidth = ClientSize.Width * 450 / g.DpiX;
        // The page width only grows, so shrinking the window never narrows the page.
        if (clientWidth > richEditLog.Document.Sections[0].Page.Width)
        {
          richEditLog.Document.Sections[0].Page.Width = clientWidth;
        }

        g.Dispose();
      }

      /// <summary>
      /// Lazily creates the form, so any static setter or getter will open a new, hidden form if
      /// none exists.
      /// </summary>
      public static FormProgressDoubleBarLog Instance
      {
        get
        {
          if (_Instance == null)
          {
            _Instance = new FormProgressDoubleBarLog();
          }

          return _Instance;
        }
      }

      protected override void OnLoad(EventArgs e)
      {
        base.OnLoad(e);

        if (Owner != null)
        {
          // Centres the form over its owner when one was passed to Show.
          Location = new Point(Owner.Location.X + (Owner.Width - Width) / 2, Owner.Location.Y + (Owner.Height - Height) / 2);
        }
      }

      protected override void OnClosing(CancelEventArgs e)
      {
        base.OnClosing(e);

        // Stops both flush paths before the form goes away, so neither touches a closing form.
        Application.Idle -= Application_Idle;
        timer.Enabled = false;
      }

      protected override void OnClosed(EventArgs e)
      {
        base.OnClosed(e);

        _Instance = null;
      }

      public static string Caption
      {
        set
        {
          Instance.Text = value;
        }
      }

      public static string Label
      {
        set
        {
          Instance.labelPleaseWait.Text = value;
        }
      }


      #region Progress Bar 1
      public static bool ProgressBar1Visible
      {
        set
        {
          Instance.panelProgressBar1.Visible = value;
        }
      }

      public static int Progress1Max
      {
        set
        {
          Instance.SetProgress1Max(value);
        }
      }

      /// <summary>
      /// Each setter calls Update to repaint at once and HandleEvents to pump messages, since the
      /// caller is usually blocking the UI thread.
      /// </summary>
      private void SetProgress1Max(int aValue)
      {
        progressBar1.Properties.Maximum = aValue;
        progressBar1.Update();
        HandleEvents();
      }

      public static int Progress1Value
      {
        get
        {
          // Casts EditValue to int, so it relies on the value having been set as an int.
          return (int)Instance.progressBar1.EditValue;
        }
        set
        {
          Instance.SetProgress1Value(value);
        }
      }

      private void SetProgress1Value(int aValue)
      {
        progressBar1.EditValue = aValue;
        progressBar1.Update();
        HandleEvents();
      }

      public static void Progress1(int aValue, int aMax)
      {
        Instance.SetProgress1(aValue, aMax);
      }

      private void SetProgress1(int aValue, int aMax)
      {
        // Maximum is set before the value so the value is checked against the new range.
        progressBar1.Properties.Maximum = aMax;
        progressBar1.EditValue = aValue;
        progressBar1.Update();
        HandleEvents();
      }
      #endregion

      #region Progress Bar 2
      public static bool ProgressBar2Visible
      {
        set
        {
          Instance.panelProgressBar2.Visible = value;
        }
      }

      public static int Progress2Max
      {
        set
        {
          Instance.SetProgress2Max(value);
        }
      }

      private void SetProgress2Max(int aValue)
      {
        progressBar2.Properties.Maximum = aValue;
        progressBar2.Update();
        HandleEvents();
      }

      public static int Progress2Value
      {
        set
        {
          Instance.SetProgress2Value(value);
        }
      }

      private void SetProgress2Value(int aValue)
      {
        progressBar2.EditValue = aValue;
        progressBar2.Update();
        HandleEvents();
      }

      public static void Progress2(int aValue, int aMax)
      {
        Instance.SetProgress2(aValue, aMax);
      }

      private void SetProgress2(int aValue, int aMax)
      {
        progressBar2.Properties.Maximum = aMax;
        progressBar2.EditValue = aValue;
        progressBar2.Update();
        HandleEvents();
      }
      #endregion

      public static bool MonospaceFont
      {
        set
        {
          // The font is replaced only when the family name changes, so repeated sets keep the
          // existing font; the new font is always size 8.
          FontFamily newFontFamily = (value ? FontFamily.GenericMonospace : FontFamily.GenericSansSerif);
          if (Instance.richEditLog.Appearance.Text.Font.FontFamily.Name != newFontFamily.Name)
          {
            Instance.richEditLog.Appearance.Text.Font = new Font(newFontFamily, 8);
          }
        }
      }

      public static bool ButtonEnabled
      {
        set
        {
          Instance.simpleButtonCancel.Enabled = value;
        }
      }

      public static bool Canceled
      {
        get
        {
          return Instance._Canceled;
        }
        set
        {
          Instance._Canceled = value;
        }
      }

      #region LogWrite
      /// <summary>
      /// Pending background lines are written first so they appear before this message.
      /// </summary>
      public static void LogWrite(string aMessage)
      {
        Instance.DoWriteAsyncLines();
        Instance.DoWriteLine(aMessage, Color.Black);
      }

      public static void LogWrite(string aMessage, Color aColor)
      {
        Instance.DoWriteAsyncLines();
        Instance.DoWriteLine(aMessage, aColor);
      }

      public static void LogReWrite(string aMessage)
      {
        Instance.DoWriteAsyncLines();
        Instance.DoReWriteLine(aMessage, Color.Black);
      }

      public static void LogReWrite(string aMessage, Color aColor)
      {
        Instance.DoWriteAsyncLines();
        Instance.DoReWriteLine(aMessage, aColor);
      }

      private void DoWriteLine(string aText, Color aColor)
      {
        if (IsDisposed) return;

        var doc = richEditLog.Document;
        // Colour is applied only to non-black text; black lines keep the control's default
        // appearance.
        var rangeWithoutAttributes = doc.InsertText(doc.Range.End, aText + Environment.NewLine);
        if (aColor != Color.Black)
        {
          var cp = doc.BeginUpdateCharacters(rangeWithoutAttributes);
          cp.ForeColor = aColor;
          doc.EndUpdateCharacters(cp);
        }
        // Moving the caret to the end and scrolling to it keeps the newest line in view;
        // LogPosition reads this caret.
        doc.CaretPosition = doc.Range.End;
        richEditLog.ScrollToCaret();
        richEditLog.Update();

        HandleEvents();
      }

      /// <summary>
      /// Replaces the last written line, as used for lines that update in place such as counters.
      /// </summary>
      private void DoReWriteLine(string aText, Color aColor)
      {
        var doc = richEditLog.Document;

        var count = doc.Paragraphs.Count;
        // Each written line ends with a newline, so the text after it forms a trailing paragraph;
        // the range from the start of the second-to-last paragraph to the end therefore covers the
        // last line. With fewer than two paragraphs nothing is deleted and the text is just
        // appended.
        if (count >= 2)
        {
          var lastParagraphStart = doc.Paragraphs[count - 2].Range.Start;
          var lastParagraphRange = doc.CreateRange(lastParagraphStart, doc.Range.End.ToInt() - lastParagraphStart.ToInt());
          doc.Delete(lastParagraphRange);
        }

        DoWriteLine(aText, aColor);

        HandleEvents();
      }

      /// <summary>
      /// Callable from any thread: the line is only queued here, and the UI thread writes it later.
      /// </summary>
      public static void LogWriteAsync(string aMessage)
      {
        lock (Instance._AsyncLines)
        {
          _Instance._AsyncLines.Add(aMessage);
          var form = _Instance;
          // Runs on the UI thread: starts the 500 ms timer and invalidates the log so a flush
          // follows even if the message loop stays busy.
          MethodInvoker wake = delegate
          {
            form.timer.Enabled = true;
            form.richEditLog.Invalidate();
          };
          if (form.InvokeRequired)
          {
            // BeginInvoke does not wait, so the worker never blocks on the UI thread while holding
            // the lock.
            form.BeginInvoke(wake);
          }
          else
          {
            wake();
          }
        }
      }
      #endregion

      /// <summary>
      /// Because every write moves the caret to the end, this returns the end of the text after the
      /// last write and can mark bounds for GetRtfText(int, int).
      /// </summary>
      public static int LogPosition
      {
        get
        {
          return Instance.richEditLog.Document.CaretPosition.ToInt();
        }
      }

      public static string GetRtfText()
      {
        var doc = Instance.richEditLog.Document;
        return doc.GetRtfText(doc.Range);
      }

      /// <summary>
      /// Exports the text between two positions as RTF; the length is aEndPosition minus
      /// aStartPosition.
      /// </summary>
      public static string GetRtfText(int aStartPosition, int aEndPosition)
      {
        var doc = Instance.richEditLog.Document;
        var start = doc.CreatePosition(aStartPosition);
        var range = doc.CreateRange(start, aEndPosition - aStartPosition);
        // Reading goes between BeginUpdateDocument and EndUpdateDocument, which must stay paired.
        var doc2 = range.BeginUpdateDocument();
        var result = doc2.GetRtfText(range);
        range.EndUpdateDocument(doc2);
        return result;
      }

      private void Application_Idle(object sender, EventArgs e)
      {
        DoWriteAsyncLines();
      }

      private void timer_Tick(object sender, EventArgs e)
      {
        DoWriteAsyncLines();
      }

      /// <summary>
      /// Takes a snapshot and clears the queue inside the lock, then writes outside it, so workers
      /// are not held up while the control updates.
      /// </summary>
      private void DoWriteAsyncLines()
      {
        string[] lines;
        lock (_AsyncLines)
        {
          lines = _AsyncLines.ToArray();
          _AsyncLines.Clear();
        }

        foreach (string line in lines)
        {
          DoWriteLine(line, Color.Black);
        }
      }

      /// <summary>
      /// Resets the cancel flag and drops queued lines on every call. The log is cleared only when
      /// the form is hidden; a visible form is just brought to the front with its log kept.
      /// </summary>
      public static void Show()
      {
        Instance._Canceled = false;
        _Instance._AsyncLines.Clear();

        if (_Instance.Visible)
        {
          _Instance.BringToFront();
        }
        else
        {
          var doc = _Instance.richEditLog.Document;
          if (doc.Length > 0)
          {
            doc.Delete(doc.CreateRange(0, doc.Length));
          }
          ((Control)_Instance).Show();
        }
        Application.DoEvents();
      }

      public static void Show(IWin32Window aOwner)
      {
        Instance._Canceled = false;
        _Instance._AsyncLines.Clear();

        if (_Instance.Visible)
        {
          _Instance.BringToFront();
        }
        else
        {
          var doc = _Instance.richEditLog.Document;
          if (doc.Length > 0)
          {
            doc.Delete(doc.CreateRange(0, doc.Length));
          }

          ((Form)_Instance).Show(aOwner);
        }

        Application.DoEvents();
      }

      /// <summary>
      /// Finishes a run: with true it closes the form; with false it writes any pending lines and
      /// swaps Cancel for Close so the user can read the log and dismiss it. Any cancel subscribers
      /// are dropped in both cases.
      /// </summary>
      public static void Finalize(bool aClose)
      {
        if (_Instance == null)
        {
          return;
        }
        _Instance._CancelPressed = null;
        if (aClose)
        {
          _Instance.Close();
          Application.DoEvents();
        }
        else
        {
          _Instance.timer_Tick(null, null);
          _Instance.simpleButtonCancel.Visible = false;
          _Instance.simpleButtonClose.Visible = true;
        }
      }

      #region CancelPressed event
      /// <summary>
      /// Subscribing creates the form if needed; unsubscribing never does, and does nothing once
      /// the form has closed.
      /// </summary>
      public static event EventHandler CancelPressed
      {
        add
        {
          Instance._CancelPressed += value;
        }
        remove
        {
          if (_Instance != null)
          {
            _Instance._CancelPressed -= value;
          }
        }
      }

      private event EventHandler _CancelPressed;
      #endregion

      /// <summary>
      /// Only records the request; the worker sees it through Canceled or the CancelPressed event
      /// raised by HandleEvents.
      /// </summary>
      private void simpleButtonCancel_Click(object sender, EventArgs e)
      {
        _Canceled = true;
        _CancelPressedInvoked = false;

        HandleEvents();
      }

      private void simpleButtonClose_Click(object sender, EventArgs e)
      {
        Close();
      }

      /// <summary>
      /// Pumps messages so clicks are processed, then raises CancelPressed once after a Cancel
      /// click if there are subscribers. Handlers run on the UI thread, inside whichever progress
      /// or log call got here.
      /// </summary>
      private void HandleEvents()
      {
        Application.DoEvents();
        if (_Canceled && !_CancelPressedInvoked)
        {
          if (_CancelPressed != null)
          {
            _CancelPressedInvoked = true;
            _CancelPressed(this, new EventArgs());
          }
        }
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
      /// Builds the panels, bars, buttons, log and timer, taking layout and text from the form's
      /// resources.
      /// </summary>
      private void InitializeComponent()
      {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProgressDoubleBarLog));
        this.panelPleaseWait = new System.Windows.Forms.Panel();
        this.labelPleaseWait = new DevExpress.XtraEditors.LabelControl();
        this.panelProgressBar1 = new System.Windows.Forms.Panel();
        this.progressBar1 = new DevExpress.XtraEditors.ProgressBarControl();
        this.panelProgressBar2 = new System.Windows.Forms.Panel();
        this.progressBar2 = new DevExpress.XtraEditors.ProgressBarControl();
        this.panel4 = new System.Windows.Forms.Panel();
        this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
        this.panel5 = new System.Windows.Forms.Panel();
        this.richEditLog = new DevExpress.XtraRichEdit.RichEditControl();
        this.timer = new System.Windows.Forms.Timer(this.components);
        this.panelPleaseWait.SuspendLayout();
        this.panelProgressBar1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.progressBar1.Properties)).BeginInit();
        this.panelProgressBar2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.progressBar2.Properties)).BeginInit();
        this.panel4.SuspendLayout();
        this.panel5.SuspendLayout();
        this.SuspendLayout();
        // 
        // panelPleaseWait
        // 
        resources.ApplyResources(this.panelPleaseWait, "panelPleaseWait");
        this.panelPleaseWait.Controls.Add(this.labelPleaseWait);
        this.panelPleaseWait.Name = "panelPleaseWait";
        // 
        // labelPleaseWait
        // 
        resources.ApplyResources(this.labelPleaseWait, "labelPleaseWait");
        this.labelPleaseWait.Name = "labelPleaseWait";
        // 
        // panelProgressBar1
        // 
        resources.ApplyResources(this.panelProgressBar1, "panelProgressBar1");
        this.panelProgressBar1.Controls.Add(this.progressBar1);
        this.panelProgressBar1.Name = "panelProgressBar1";
        // 
        // progressBar1
        // 
        resources.ApplyResources(this.progressBar1, "progressBar1");
        this.progressBar1.Name = "progressBar1";
        this.progressBar1.Properties.ShowTitle = true;
        // 
        // panelProgressBar2
        // 
        resources.ApplyResources(this.panelProgressBar2, "panelProgressBar2");
        this.panelProgressBar2.Controls.Add(this.progressBar2);
        this.panelProgressBar2.Name = "panelProgressBar2";
        // 
        // progressBar2
        // 
        resources.ApplyResources(this.progressBar2, "progressBar2");
        this.progressBar2.Name = "progressBar2";
        this.progressBar2.Properties.ShowTitle = true;
        // 
        // panel4
        // 
        resources.ApplyResources(this.panel4, "panel4");
        this.panel4.Controls.Add(this.simpleButtonClose);
        this.panel4.Controls.Add(this.simpleButtonCancel);
        this.panel4.Name = "panel4";
        // 
        // simpleButtonClose
        // 
        resources.ApplyResources(this.simpleButtonClose, "simpleButtonClose");
        this.simpleButtonClose.Name = "simpleButtonClose";
        this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
        // 
        // simpleButtonCancel
        // 
        resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
        this.simpleButtonCancel.Name = "simpleButtonCancel";
        this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
        // 
        // panel5
        // 
        resources.ApplyResources(this.panel5, "panel5");
        this.panel5.Controls.Add(this.richEditLog);
        this.panel5.Name = "panel5";
        // 
        // richEditLog
        // 
        this.richEditLog.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
        resources.ApplyResources(this.richEditLog, "richEditLog");
        this.richEditLog.Appearance.Text.Font = ((System.Drawing.Font)(resources.GetObject("richEditLog.Appearance.Text.Font")));
        this.richEditLog.Appearance.Text.Options.UseFont = true;
        this.richEditLog.Appearance.Text.Options.UseTextOptions = true;
        this.richEditLog.Appearance.Text.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.richEditLog.Name = "richEditLog";
        this.richEditLog.Options.HorizontalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
        this.richEditLog.Options.HorizontalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Auto;
        this.richEditLog.Options.MailMerge.KeepLastParagraph = false;
        this.richEditLog.ReadOnly = true;
        this.richEditLog.Views.DraftView.Padding = new System.Windows.Forms.Padding(4, 4, 0, 0);
        this.richEditLog.Views.SimpleView.Padding = new System.Windows.Forms.Padding(4, 4, 4, 0);
        // 
        // timer
        // 
        this.timer.Interval = 500;
        this.timer.Tick += new System.EventHandler(this.timer_Tick);
        // 
        // FormProgressDoubleBarLog
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ControlBox = false;
        this.Controls.Add(this.panel5);
        this.Controls.Add(this.panel4);
        this.Controls.Add(this.panelProgressBar2);
        this.Controls.Add(this.panelProgressBar1);
        this.Controls.Add(this.panelPleaseWait);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FormProgressDoubleBarLog";
        this.panelPleaseWait.ResumeLayout(false);
        this.panelPleaseWait.PerformLayout();
        this.panelProgressBar1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.progressBar1.Properties)).EndInit();
        this.panelProgressBar2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.progressBar2.Properties)).EndInit();
        this.panel4.ResumeLayout(false);
        this.panel5.ResumeLayout(false);
        this.ResumeLayout(false);

      }
      #endregion
    }
  }
