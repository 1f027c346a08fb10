/*
 * Background job that has an EvaluationContainerOnline load logger settings, logging under
 * "OnLineMonitor". Container must be assigned before Work or GetWorkProgressCount is called,
 * because its getter throws while it is unset.
 */
using System;
using System.ComponentModel;

namespace BriteNo.EvaluationNew
{
  public class AsyncLoggerSettingsDownloader : AsyncWorker
  {
    private EvaluationContainerOnline _Container;

    public AsyncLoggerSettingsDownloader(bool asynchronousWork)
      : base(asynchronousWork, "OnLineMonitor")
    {
    }

    public EvaluationContainerOnline Container
    {
      get
      {
        if (_Container == null)
        {
          throw new Exception("LoggerOnlineCreator: Container was not initialized");
        }
        return _Container;
      }
      set
      {
        _Container = value;
      }
    }

    public override int GetWorkProgressCount()
    {
      return Container.GetLoadLoggerSettingsProgressCount();
    }

    protected override void work(BackgroundWorker worker)
    {
      Container.LoadLoggerSettings(worker, true);
    }

  }
}
