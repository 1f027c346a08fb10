/*
 * Runs a subclass's work method either on a BackgroundWorker or inline on the caller's thread,
 * then reports the result through callbacks supplied by the caller and through the main log. The
 * static helpers let work code report messages and steps and check for cancellation, and each one
 * accepts a null worker, which is what the synchronous path passes. Progress values -1 and 0 are
 * reserved as message channels, and every other value is forwarded to ReportSteps as a step count.
 * Work attaches the DoWork and completion handlers for each run and workAsyncCompleted detaches
 * them, so the same worker can be started again after a run finishes.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Drawing;

namespace BriteNo
{
  public abstract class AsyncWorker
  {
    public const bool WORK_ASYNC = true;
    public const bool WORK_SYNC = false;

    /// <summary>
    /// Reserved progress value for a message that goes only to the main log. Because of it, a step
    /// count of -1 passed to StepProgress is read as a log entry, not as steps.
    /// </summary>
    private const int PROGRESS_WRITE_TO_LOG = -1;
    /// <summary>
    /// Reserved progress value for a message meant for ReportMessage, so a step count of 0 is taken
    /// as a message with no text and is dropped.
    /// </summary>
    private const int PROGRESS_SHOW_MESSAGE = 0;

    // Delegates
    public delegate void ReportMessageProcedure(string message);
    public delegate void ReportStepsProcedure(int steps);
    public delegate void CompletedProcedure(bool willContinue);
    public delegate void ContinueProcedure();

    /// <summary>
    /// Owner-supplied callbacks. Each call site checks them for null first, so any of them may stay
    /// unset.
    /// </summary>
    private AsyncWorker.ReportMessageProcedure _ReportMessage;
    private AsyncWorker.ReportMessageProcedure _DisplayErrorResult;
    private AsyncWorker.ReportStepsProcedure _ReportSteps;
    /// <summary>
    /// Set once in the constructor. It decides whether worker exists and which branch Work takes.
    /// </summary>
    private bool _AsynchronousWork;

    // BackgroundWorker - zobrazeni progresu a moznost prerusit cinnost
    private System.ComponentModel.BackgroundWorker worker;
    /// <summary>
    /// Stored by Work so that workAsyncCompleted, which runs later in async mode, can reach the
    /// callbacks.
    /// </summary>
    private AsyncWorker.CompletedProcedure workCompleted;
    private AsyncWorker.ContinueProcedure workSuccessfull;
    /// <summary>
    /// Log category passed to Program.LogFile.Write for this worker's main-log entries.
    /// </summary>
    private string logKind;

    // Resources
    internal static string rsWorkBegin
    {
      get { return BriteNo.Properties.Resources.BeginBackgroundWork; }
    }

    internal static string rsWorkSuccessful
    {
      get { return BriteNo.Properties.Resources.WorkSuccessful; }
    }

    internal static string rsWorkTerminated
    {
      get { return BriteNo.Properties.Resources.WorkTerminated; }
    }

    internal static string rsWorkerIsBusy
    {
      get { return BriteNo.Properties.Resources.BackgroundWorkInProgress; }
    }

    public abstract int GetWorkProgressCount();

    /// <summary>
    /// With a worker, a message that is not log-only is raised twice, first as 0 for display and
    /// then as -1 for the log. Without a worker it goes straight to FormBrowse.LogWrite under the
    /// "OnLineMonitor" kind and is never shown through ReportMessage.
    /// </summary>
    public static void ReportProgress(string message, bool onlyToLog, BackgroundWorker worker)
    {
      if (worker != null)
      {
        if (!onlyToLog)
        {
          worker.ReportProgress(PROGRESS_SHOW_MESSAGE, message);
        }
        worker.ReportProgress(PROGRESS_WRITE_TO_LOG, message);
      }
      else
      {
        FormBrowse.LogWrite("OnLineMonitor", message);
      }
    }

    public static void ReportProgress(string message, BackgroundWorker worker)
    {
      ReportProgress(message, false, worker);
    }

    /// <summary>
    /// The step count travels as the progress percentage. With a null worker the steps are dropped.
    /// </summary>
    public static void StepProgress(int steps, BackgroundWorker worker)
    {
      if (worker != null)
      {
        worker.ReportProgress(steps);
      }
    }

    public static void StepProgress(BackgroundWorker worker)
    {
      StepProgress(1, worker);
    }

    /// <summary>
    /// Returns false in synchronous mode, so synchronous work can only end by finishing or
    /// throwing.
    /// </summary>
    public static bool CheckCancellation(BackgroundWorker worker)
    {
      if (worker == null)
      {
        return false;
      }
      return worker.CancellationPending;
    }

    #region Constructor and properties

    public ReportMessageProcedure ReportMessage
    {
      get { return _ReportMessage; }
      set { _ReportMessage = value; }
    }

    public ReportMessageProcedure DisplayErrorResult
    {
      get { return _DisplayErrorResult; }
      set { _DisplayErrorResult = value; }
    }

    public ReportStepsProcedure ReportSteps
    {
      get { return _ReportSteps; }
      set { _ReportSteps = value; }
    }

    public bool AsynchronousWork
    {
      get { return _AsynchronousWork; }
    }

    /// <summary>
    /// ProgressChanged is subscribed once here. DoWork and RunWorkerCompleted are subscribed per
    /// run in Work.
    /// </summary>
    public AsyncWorker(bool asynchronousWork, string aLogKind)
    {
      logKind = aLogKind;
      _AsynchronousWork = asynchronousWork;
      if (asynchronousWork)
      {
        worker = new BackgroundWorker();
        worker.WorkerReportsProgress = true;
        worker.WorkerSupportsCancellation = true;
        worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
      }
    }

    #endregion

    /// <summary>
    /// This only requests cancellation. The work method must poll CheckCancellation and return. It
    /// does nothing in synchronous mode or when no run is active.
    /// </summary>
    public void CancelAsync()
    {
      if (worker != null && worker.IsBusy)
      {
        worker.CancelAsync();
      }
    }

    /// <summary>
    ///  Spust'te metodu work
    /// </summary>
    public void Work(AsyncWorker.CompletedProcedure workCompleted, AsyncWorker.ContinueProcedure workSuccessfull)
    {
      // Logged before the busy check, so even a rejected call writes the start message.
      writeToMainLog(rsWorkBegin, Color.Black);

      this.workCompleted = workCompleted;
      this.workSuccessfull = workSuccessfull;

      if (AsynchronousWork)
      {
        if (worker.IsBusy)
        {
          throw new System.Exception(rsWorkerIsBusy);
        }
        // These handlers are removed in workAsyncCompleted. If they were left in place, a second
        // run would call work once for every earlier subscription.
        worker.DoWork += new DoWorkEventHandler(workAsync);
        worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(workAsyncCompleted);
        worker.RunWorkerAsync();
      }
      else
      {
        // Runs work on the caller's thread. Any exception is wrapped into the completion args, so
        // success and failure take the same completion path as the async mode. Cancelled is always
        // false here.
        RunWorkerCompletedEventArgs result;
        try
        {
          workAsync(null, null);
          result = new RunWorkerCompletedEventArgs(null, null, false);
        }
        catch (System.Exception exc)
        {
          result = new RunWorkerCompletedEventArgs(null, exc, false);
        }
        workAsyncCompleted(null, result);
      }
    }

    /// <summary>
    /// Implemetanci
    /// </summary>
    protected abstract void work(BackgroundWorker worker);

    #region Asynchronni zpracovani

    #region eventhandler
    private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      // Routes each progress report by its value: -1 to the log, 0 to ReportMessage, and anything
      // else to ReportSteps, plus an optional message.
      if (e.ProgressPercentage == PROGRESS_WRITE_TO_LOG)
      {
        if (e.UserState != null)
        {
          writeToMainLog(e.UserState.ToString(), Color.Black); // vzdycky cerne zapisuju
        }
      }
      else if (e.ProgressPercentage == PROGRESS_SHOW_MESSAGE)
      {
        if (e.UserState != null && ReportMessage != null)
        {
          ReportMessage(e.UserState.ToString());
        }
      }
      else
      {
        if (ReportSteps != null)
        {
          ReportSteps(e.ProgressPercentage);
        }
        if (e.UserState != null && ReportMessage != null)
        {
          ReportMessage(e.UserState.ToString());
        }
      }
    }

    private void workAsync(object sender, DoWorkEventArgs e)
    {
      // Sets the UI culture from the saved language so that resource strings read during work
      // match the user's language, including on the background thread.
      MainFormSettings ss = UserSettings.LoadMainForm();
      Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(ss.Language);

      // In synchronous mode sender is null, so work receives null and the helpers fall back to
      // synchronous behaviour.
      work(sender as System.ComponentModel.BackgroundWorker);

      // In synchronous mode this check is always false, so the null event args are never touched.
      if (CheckCancellation(worker))
      {
        e.Cancel = true;
      }
    }

    private void workAsyncCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      if (AsynchronousWork)
      {
        // In async mode sender is the worker that raised the event. Unhooking here lets Work
        // attach fresh handlers for the next run.
        BackgroundWorker help = sender as System.ComponentModel.BackgroundWorker;
        help.DoWork -= new DoWorkEventHandler(workAsync);
        help.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(workAsyncCompleted);
        help = null;
      }

      if (workCompleted != null)
      {
        // Called before anything is logged and before workSuccessfull. It receives true only when
        // the run was neither cancelled nor failed.
        workCompleted(!e.Cancelled && e.Error == null);
      }

      // Cancellation is checked first, so a cancelled run never reaches DisplayErrorResult or
      // workSuccessfull.
      if (e.Cancelled)
      {
        writeToMainLog(rsWorkTerminated, Color.Red);
      }
      else if (e.Error != null)
      {
        writeToMainLog(e.Error.Message, Color.Red);
        if (DisplayErrorResult != null)
        {
          DisplayErrorResult(e.Error.Message);
        }
      }
      else
      {
        writeToMainLog(rsWorkSuccessful, Color.Black);
        if (workSuccessfull != null)
        {
          workSuccessfull();
        }
      }
    }

    #endregion

    private void writeToMainLog(string message, Color color)
    {
      Program.LogFile.Write(logKind, color, message);
    }
    #endregion
  }
}
